public class CAN_FILTER
{
    public int ChNo;
    public int BankNo;
    public bool Enable;
    public int FiletrType;
    public int IdType;
    public uint FilterID;
    public uint FiletrMask;

    /// <summary>
    /// ID1 and ID2 are kept apart from FilterID and FiletrMask.
    /// </summary>
    public uint ID1;
    public uint ID2;
}

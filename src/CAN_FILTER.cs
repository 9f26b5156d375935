public class CAN_FILTER
{
    public int ChNo;
    public int BankNo;
    public bool Enable;
    public int FilterType;
    public int IdType;
    public uint FilterID;
    public uint FilterMask;

    /// <summary>
    /// ID1 and ID2 are kept apart from FilterID and FilterMask.
    /// </summary>
    public uint ID1;
    public uint ID2;
}

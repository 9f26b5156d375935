public class CAN_FILTER2
{
    public byte ChNo; // 0 : Can1 Channel, 1 : Can2 Channel
    public byte FilterNo;

    public bool Enable;
    public byte IdType; // 0 : Standard, 1 : Extended
    /// <summary>
    /// FromID and ToID mark an identifier range, read against IdType.
    /// </summary>
    public uint FromID;
    public uint ToID;
}

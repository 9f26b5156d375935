public class CAN_FILTER_EX
{
    public byte ChNo; // 0 : Can1 Channel, 1 : Can2 Channel
    public byte BankNo;
    /// <summary>
    /// Read only when ChNo is 1; on channel 0 the value is ignored.
    /// </summary>
    public byte Can2StartBankNo; // Valid only can2 channel
    public bool Activation;
    public FILTER_MODE FilterMode;
    public FILTER_SCALE FilterScale;

    /// <summary>
    /// Each 32-bit filter value is split into high and low 16-bit halves.
    /// </summary>
    public ushort FilterIdHigh;
    public ushort FilterIdLow;
    public ushort FilterMaskIdHigh;
    public ushort FilterMaskIdLow;
}

public class LIN_SEND
{
    public byte TxType; // 0 : TXQ, 1 : High Priority TXQ
    public byte TxBoxNo; // MOB Number
    public uint Time;
    public byte ID;
    public byte Dlc;
    /// <summary>
    /// The enhanced checksum also covers ID, so both ends must agree on SumType.
    /// </summary>
    public byte SumType; // 0 : Classical Sum(Data Only), 1 : Enhanced Sum(ID+Data)
    public byte[] Data = new byte[8];
}

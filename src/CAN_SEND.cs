public class CAN_SEND
{
    public byte ChNo;
    public byte TxType; // 0 : TXQ, 1 : High Priority TXQ
    public byte TxBoxNo; // MOB Number
    public uint Time;
    /// <summary>
    /// IdType is a two-bit code, so Error and Overload frames are sent through this same record.
    /// </summary>
    public byte IdType; // 00 : Standard 11bit, 01 : Error Frame, 10 : Overload Frame, 11 : Extended 29bit
    public uint ID; // Identifier : Standard-11 bit, Extended-29 bit
    public byte Dlc;
    /// <summary>
    /// The array is fixed at 8 bytes; Dlc selects how many are sent.
    /// </summary>
    public byte[] Data = new byte[8];
}

/*
 * Plain holders for CAN and LIN frames; HCL_MSG adds a timestamp and type byte.
 */
using System;

public class CAN_MSG
{
    public bool ExtId;
    public uint Id;
    public byte Dlc;
    public byte[] Data = new byte[8];
}

public class LIN_MSG
{
    public byte Id;
    public byte Dlc;
    public byte Status;
    public byte[] Data = new byte[8];
}

public class HCL_MSG
{
    public uint TimeStamp;
    public byte Type;
    /// <summary>
    /// Both are created up front, whatever Type holds.
    /// </summary>
    public CAN_MSG CanMsg = new CAN_MSG();
    public LIN_MSG LinMsg = new LIN_MSG();
}

using System;
using System.Collections.Generic;

// SKELETON: members only, filled in by issue 3.
public class CanLineCtrl {
	public const int CAN_CHANNEL = 2;

	public enum LIN_MODE {
		CLASSIC = 0,
		ENHANCED = 1,
		NORESPONCE = 2,
		SUMERROR = 3,
		PARITYERROR = 4,
	}

	public bool IsAlive { get; private set; }
	public int MsgCount { get { return 0; } }
	public CAN_STATUS Can1Status { get; private set; }
	public CAN_STATUS Can2Status { get; private set; }
	public LIN_STATUS LinStatus { get; private set; }
	public CAN_MODE Can1Mode { get; private set; }
	public CAN_MODE Can2Mode { get; private set; }
	public bool Can1ScheduleEnd { get; private set; }
	public bool Can2ScheduleEnd { get; private set; }
	public bool LinScheduleEnd { get; private set; }

	public bool clOpen() { return false; }
	public bool clOpenEx(string productId) { return false; }
	public void clClose() { }
	public List<string> GetProductIdList() { return new List<string>(); }
	public bool ReadVersion(ref byte[] firm, ref byte[] hard) { return false; }
	public bool SetFilerEx(CAN_FILTER_EX filter) { return false; }
	public bool SetFiler2(CAN_FILTER2 filter) { return false; }
	public bool SetCanConfig(CAN_CONFIG config) { return false; }
	public bool SetLinConfig(LIN_CONFIG config) { return false; }
	public bool clCanStart(byte chMask) { return false; }
	public bool clCanStop(byte chMask) { return false; }
	public bool clLinStart() { return false; }
	public bool clLinStop() { return false; }
	public bool clGetMessage(ref List<HCL_MSG> list, int count) { return false; }
	public bool clCanSend(CAN_SEND send) { return false; }
	public bool clCanCycStart(byte ch, bool[] enable, byte type, int repeat) { return false; }
	public bool clCanCycStop(byte ch) { return false; }
	public bool clCanDebugSendStart() { return false; }
	public bool clCanDebugSendStop() { return false; }
	public bool clLinSend(LIN_SEND send) { return false; }
	public bool clLinSendStart(byte mode, bool[] enable, int repeat) { return false; }
	public bool clLinSendStop() { return false; }
	public bool clFirmUpdateStart() { return false; }
	public bool clFlashErase() { return false; }
	public bool clFlashWrite(int blockNo, byte[] data) { return false; }
	public bool clFirmUpdateEnd() { return false; }
}

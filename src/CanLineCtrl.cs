using System;
using System.Collections.Generic;
using System.Threading;
using FTD2XX_NET;

/*
 *  The adapter's API. It talks to the adapter through the FTDI D2XX driver with byte frames:
 *    0xA5, code, length (2 bytes, low first), payload, sum (code + length bytes + payload, 8 bit)
 *  Numbers in payloads are little endian. The PC sends commands (codes below 0x80); the adapter
 *  answers each with an acknowledgement and sends records on its own:
 *    0x80 ACK     command code, result (0 OK, 1 refused), reply data (version: firm 3, hard 3)
 *    0x90 CAN     type, time stamp (4, 0.1 ms), extended, ID (4), DLC, data (8)
 *    0x91 LIN     type, time stamp (4), ID, DLC, status (LIN_MODE), data (8)
 *    0x92 STATUS  CAN1, CAN2, LIN bus status, CAN1, CAN2, LIN schedule end
 *  A receive thread parses them: records go to the message queue, status to the properties, and
 *  acknowledgements to the waiting command. Calls return false when the adapter is not open or
 *  does not acknowledge in time.
 */
public class CanLineCtrl {
	public const int CAN_CHANNEL = 2;
	private const int ACK_TIMEOUT = 1000; // ms

	private const byte CMD_VERSION = 0x01;
	private const byte CMD_FILTER_EX = 0x10;
	private const byte CMD_FILTER2 = 0x11;
	private const byte CMD_CAN_CONFIG = 0x12;
	private const byte CMD_LIN_CONFIG = 0x13;
	private const byte CMD_CAN_START = 0x20;
	private const byte CMD_CAN_STOP = 0x21;
	private const byte CMD_LIN_START = 0x22;
	private const byte CMD_LIN_STOP = 0x23;
	private const byte CMD_CAN_SEND = 0x30;
	private const byte CMD_CAN_CYC_START = 0x31;
	private const byte CMD_CAN_CYC_STOP = 0x32;
	private const byte CMD_DEBUG_START = 0x33;
	private const byte CMD_DEBUG_STOP = 0x34;
	private const byte CMD_LIN_SEND = 0x40;
	private const byte CMD_LIN_SEND_START = 0x41;
	private const byte CMD_LIN_SEND_STOP = 0x42;
	private const byte CMD_FIRM_START = 0x50;
	private const byte CMD_FLASH_ERASE = 0x51;
	private const byte CMD_FLASH_WRITE = 0x52;
	private const byte CMD_FIRM_END = 0x53;
	private const byte REC_ACK = 0x80;
	private const byte REC_CAN = 0x90;
	private const byte REC_LIN = 0x91;
	private const byte REC_STATUS = 0x92;

	// LIN record status
	public enum LIN_MODE {
		CLASSIC = 0,
		ENHANCED = 1,
		NORESPONCE = 2,
		SUMERROR = 3,
		PARITYERROR = 4,
	}

	private FTDI FFtdi = new FTDI();
	private Thread FThread;
	private volatile bool FStop;
	// One command at a time (UI thread and send windows); the message queue is shared with
	// frmMain's Execute thread.
	private readonly object FCmdLock = new object();
	private readonly object FAckLock = new object();
	private readonly object FMsgLock = new object();
	private int FAckCmd = -1;
	private bool FAckOk;
	private byte[] FAckData;
	private Queue<HCL_MSG> FMsg = new Queue<HCL_MSG>();

	public bool IsAlive { get { return FFtdi.IsOpen; } }
	public int MsgCount { get { lock (FMsgLock) { return FMsg.Count; } } }
	public CAN_STATUS Can1Status { get; private set; }
	public CAN_STATUS Can2Status { get; private set; }
	public LIN_STATUS LinStatus { get; private set; }
	public CAN_MODE Can1Mode { get; private set; }
	public CAN_MODE Can2Mode { get; private set; }
	public bool Can1ScheduleEnd { get; private set; }
	public bool Can2ScheduleEnd { get; private set; }
	public bool LinScheduleEnd { get; private set; }

	public bool clOpen() {
		return Open(FFtdi.OpenByIndex(0));
	}

	public bool clOpenEx(string productId) {
		return Open(FFtdi.OpenBySerialNumber(productId));
	}

	private bool Open(FTDI.FT_STATUS st) {
		if (st != FTDI.FT_STATUS.FT_OK) return false;
		lock (FMsgLock) { FMsg.Clear(); }
		Can1Status = Can2Status = CAN_STATUS.BUSOFF;
		LinStatus = LIN_STATUS.BUSOFF;
		Can1ScheduleEnd = Can2ScheduleEnd = LinScheduleEnd = false;
		FStop = false;
		FThread = new Thread(Receive);
		FThread.IsBackground = true;
		FThread.Start();
		return true;
	}

	public void clClose() {
		lock (FCmdLock) {
			FStop = true;
			FThread.Join();
			FFtdi.Close();
			Can1Status = Can2Status = CAN_STATUS.BUSOFF;
			LinStatus = LIN_STATUS.BUSOFF;
		}
	}

	// Serial numbers (= product IDs) of the attached adapters; needs no open adapter.
	public List<string> GetProductIdList() {
		List<string> list = new List<string>();
		FTDI ftdi = new FTDI();
		uint n = 0;
		if (ftdi.GetNumberOfDevices(ref n) != FTDI.FT_STATUS.FT_OK || n == 0) return list;
		FTDI.FT_DEVICE_INFO_NODE[] nodes = new FTDI.FT_DEVICE_INFO_NODE[n];
		if (ftdi.GetDeviceList(nodes) != FTDI.FT_STATUS.FT_OK) return list;
		foreach (FTDI.FT_DEVICE_INFO_NODE node in nodes) {
			if (node != null) list.Add(node.SerialNumber);
		}
		return list;
	}

	public bool ReadVersion(ref byte[] firm, ref byte[] hard) {
		byte[] r;
		if (!Command(CMD_VERSION, new byte[0], out r) || r.Length < 6) return false;
		firm = new byte[3];
		hard = new byte[3];
		Array.Copy(r, 0, firm, 0, 3);
		Array.Copy(r, 3, hard, 0, 3);
		return true;
	}

	public bool SetFilterEx(CAN_FILTER_EX filter) {
		List<byte> p = new List<byte> { filter.ChNo, filter.BankNo, filter.Can2StartBankNo,
			(byte)(filter.Activation ? 1 : 0), (byte)filter.FilterMode, (byte)filter.FilterScale };
		p.AddRange(BitConverter.GetBytes(filter.FilterIdHigh));
		p.AddRange(BitConverter.GetBytes(filter.FilterIdLow));
		p.AddRange(BitConverter.GetBytes(filter.FilterMaskIdHigh));
		p.AddRange(BitConverter.GetBytes(filter.FilterMaskIdLow));
		return Command(CMD_FILTER_EX, p.ToArray());
	}

	public bool SetFilter2(CAN_FILTER2 filter) {
		List<byte> p = new List<byte> { filter.ChNo, filter.FilterNo,
			(byte)(filter.Enable ? 1 : 0), filter.IdType };
		p.AddRange(BitConverter.GetBytes(filter.FromID));
		p.AddRange(BitConverter.GetBytes(filter.ToID));
		return Command(CMD_FILTER2, p.ToArray());
	}

	public bool SetCanConfig(CAN_CONFIG config) {
		if (!Command(CMD_CAN_CONFIG, new byte[] { config.ChNo, (byte)(config.Terminator ? 1 : 0),
			(byte)config.Mode, (byte)config.BaudRate, (byte)config.SampPoint })) return false;
		if (config.ChNo == 0) Can1Mode = config.Mode;
		else Can2Mode = config.Mode;
		return true;
	}

	public bool SetLinConfig(LIN_CONFIG config) {
		return Command(CMD_LIN_CONFIG, new byte[] { (byte)config.BaudRate,
			(byte)(config.PullUpp ? 1 : 0) });
	}

	// chMask: bit 0 CAN1, bit 1 CAN2
	public bool clCanStart(byte chMask) {
		return Command(CMD_CAN_START, new byte[] { chMask });
	}

	public bool clCanStop(byte chMask) {
		return Command(CMD_CAN_STOP, new byte[] { chMask });
	}

	public bool clLinStart() {
		return Command(CMD_LIN_START, new byte[0]);
	}

	public bool clLinStop() {
		return Command(CMD_LIN_STOP, new byte[0]);
	}

	// Moves up to count received records into list.
	public bool clGetMessage(ref List<HCL_MSG> list, int count) {
		lock (FMsgLock) {
			for (int i = 0; i < count && 0 < FMsg.Count; i++) list.Add(FMsg.Dequeue());
		}
		return true;
	}

	// TxType 0 sends once; 1 loads box TxBoxNo for cyclic send (Time = period in ms).
	public bool clCanSend(CAN_SEND send) {
		List<byte> p = new List<byte> { send.ChNo, send.TxType, send.TxBoxNo };
		p.AddRange(BitConverter.GetBytes(send.Time));
		p.Add((byte)(send.IdType != 0 ? 1 : 0));
		p.AddRange(BitConverter.GetBytes(send.ID));
		p.Add(send.Dlc);
		p.AddRange(send.Data);
		return Command(CMD_CAN_SEND, p.ToArray());
	}

	// type 0: interval, 1: schedule repeated repeat times (0 = until stopped)
	public bool clCanCycStart(byte ch, bool[] enable, byte type, int repeat) {
		List<byte> p = new List<byte> { ch, type };
		p.AddRange(BitConverter.GetBytes((ushort)repeat));
		p.AddRange(BitConverter.GetBytes(Mask(enable)));
		return Command(CMD_CAN_CYC_START, p.ToArray());
	}

	public bool clCanCycStop(byte ch) {
		return Command(CMD_CAN_CYC_STOP, new byte[] { ch });
	}

	public bool clCanDebugSendStart() {
		return Command(CMD_DEBUG_START, new byte[0]);
	}

	public bool clCanDebugSendStop() {
		return Command(CMD_DEBUG_STOP, new byte[0]);
	}

	public bool clLinSend(LIN_SEND send) {
		List<byte> p = new List<byte> { send.TxType, send.TxBoxNo };
		p.AddRange(BitConverter.GetBytes(send.Time));
		p.Add(send.ID);
		p.Add(send.Dlc);
		p.Add(send.SumType);
		p.AddRange(send.Data);
		return Command(CMD_LIN_SEND, p.ToArray());
	}

	// mode 0: interval, 1: slave, 2: schedule
	public bool clLinSendStart(byte mode, bool[] enable, int repeat) {
		List<byte> p = new List<byte> { mode };
		p.AddRange(BitConverter.GetBytes((ushort)repeat));
		p.AddRange(BitConverter.GetBytes(Mask(enable)));
		return Command(CMD_LIN_SEND_START, p.ToArray());
	}

	public bool clLinSendStop() {
		return Command(CMD_LIN_SEND_STOP, new byte[0]);
	}

	public bool clFirmUpdateStart() {
		return Command(CMD_FIRM_START, new byte[0]);
	}

	public bool clFlashErase() {
		return Command(CMD_FLASH_ERASE, new byte[0]);
	}

	// Blocks are written in order from 0.
	public bool clFlashWrite(int blockNo, byte[] data) {
		List<byte> p = new List<byte>(BitConverter.GetBytes((ushort)blockNo));
		p.AddRange(data);
		return Command(CMD_FLASH_WRITE, p.ToArray());
	}

	public bool clFirmUpdateEnd() {
		return Command(CMD_FIRM_END, new byte[0]);
	}

	private static uint Mask(bool[] enable) {
		uint m = 0;
		for (int i = 0; i < enable.Length; i++) {
			if (enable[i]) m |= 1u << i;
		}
		return m;
	}

	private bool Command(byte cmd, byte[] payload) {
		byte[] r;
		return Command(cmd, payload, out r);
	}

	// Sends one command frame and waits for its acknowledgement.
	private bool Command(byte cmd, byte[] payload, out byte[] reply) {
		reply = null;
		lock (FCmdLock) {
			if (!IsAlive) return false;
			byte[] f = new byte[payload.Length + 5];
			f[0] = 0xA5;
			f[1] = cmd;
			f[2] = (byte)payload.Length;
			f[3] = (byte)(payload.Length >> 8);
			payload.CopyTo(f, 4);
			byte sum = 0;
			for (int i = 1; i < f.Length - 1; i++) sum += f[i];
			f[f.Length - 1] = sum;
			lock (FAckLock) { FAckCmd = -1; }
			uint written = 0;
			if (FFtdi.Write(f, f.Length, ref written) != FTDI.FT_STATUS.FT_OK
				|| written != f.Length) return false;
			lock (FAckLock) {
				DateTime limit = DateTime.Now.AddMilliseconds(ACK_TIMEOUT);
				while (FAckCmd != cmd) {
					int rest = (int)(limit - DateTime.Now).TotalMilliseconds;
					if (rest <= 0) return false;
					Monitor.Wait(FAckLock, rest);
				}
				reply = FAckData;
				return FAckOk;
			}
		}
	}

	// Receive thread: reads the driver and parses the adapter's frames.
	private void Receive() {
		List<byte> buf = new List<byte>();
		byte[] rd = new byte[4096];
		while (!FStop) {
			uint n = 0;
			if (FFtdi.GetRxBytesAvailable(ref n) != FTDI.FT_STATUS.FT_OK || n == 0) {
				Thread.Sleep(1);
				continue;
			}
			uint got = 0;
			FFtdi.Read(rd, Math.Min(n, (uint)rd.Length), ref got);
			for (int i = 0; i < got; i++) buf.Add(rd[i]);
			while (0 < buf.Count) {
				if (buf[0] != 0xA5) {
					buf.RemoveAt(0);
					continue;
				}
				if (buf.Count < 5) break;
				int len = buf[2] | (buf[3] << 8);
				if (buf.Count < len + 5) break;
				byte sum = 0;
				for (int i = 1; i < len + 4; i++) sum += buf[i];
				byte code = buf[1];
				byte[] p = buf.GetRange(4, len).ToArray();
				bool ok = sum == buf[len + 4];
				buf.RemoveRange(0, len + 5);
				if (ok) Record(code, p);
			}
		}
	}

	private void Record(byte code, byte[] p) {
		if (code == REC_ACK && 2 <= p.Length) {
			lock (FAckLock) {
				FAckCmd = p[0];
				FAckOk = p[1] == 0;
				FAckData = new byte[p.Length - 2];
				Array.Copy(p, 2, FAckData, 0, FAckData.Length);
				Monitor.PulseAll(FAckLock);
			}
		} else if (code == REC_CAN && p.Length == 19) {
			HCL_MSG m = new HCL_MSG();
			m.Type = p[0];
			m.TimeStamp = BitConverter.ToUInt32(p, 1);
			m.CanMsg.ExtId = p[5] != 0;
			m.CanMsg.Id = BitConverter.ToUInt32(p, 6);
			m.CanMsg.Dlc = p[10];
			Array.Copy(p, 11, m.CanMsg.Data, 0, 8);
			lock (FMsgLock) { FMsg.Enqueue(m); }
		} else if (code == REC_LIN && p.Length == 16) {
			HCL_MSG m = new HCL_MSG();
			m.Type = p[0];
			m.TimeStamp = BitConverter.ToUInt32(p, 1);
			m.LinMsg.Id = p[5];
			m.LinMsg.Dlc = p[6];
			m.LinMsg.Status = p[7];
			Array.Copy(p, 8, m.LinMsg.Data, 0, 8);
			lock (FMsgLock) { FMsg.Enqueue(m); }
		} else if (code == REC_STATUS && p.Length == 6) {
			Can1Status = (CAN_STATUS)p[0];
			Can2Status = (CAN_STATUS)p[1];
			LinStatus = (LIN_STATUS)p[2];
			Can1ScheduleEnd = p[3] != 0;
			Can2ScheduleEnd = p[4] != 0;
			LinScheduleEnd = p[5] != 0;
		}
	}
}

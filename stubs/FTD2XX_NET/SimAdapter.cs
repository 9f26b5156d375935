// Simulated CAN/LIN adapter behind the FTDI stand-in: one process-wide device that answers
// CanLineCtrl's command frames (the protocol is described in CanLineCtrl.cs) the way the adapter
// does. Its two CAN channels are wired to one bus, so a frame sent on one channel comes back as
// that channel's TX record and as the other channel's RX record when that channel is started and
// its range filters let the ID in. LIN has no other node: master frames come back as TX records,
// slave responses are only kept. Opening the device resets it, like a power-on.
// Environment: CANLINE_SIM_SERIAL (serial number = product ID, default CL1A0001),
// CANLINE_SIM_FIRMWARE (firmware version, default 1.2.0); the hardware version is 1.0.0.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace FTD2XX_NET {
	public static class SimAdapter {
		public const string DEFAULT_SERIAL = "CL1A0001";
		public const string DEFAULT_FIRMWARE = "1.2.0";
		private static readonly byte[] HARDWARE = { 1, 0, 0 };
		private const int BOX_NUM = 20;
		private const int LIN = 2;

		private class Box {
			public bool Ext;
			public uint Id;
			public byte Dlc;
			public byte Sum;
			public uint Time;
			public long Due;
			public byte[] Data = new byte[8];
		}

		private class Range {
			public byte IdType;
			public uint From, To;
		}

		// Channel 0 CAN1, 1 CAN2, 2 LIN.
		private class Channel {
			public bool On;
			public bool Silent;
			public List<Range> Ranges = new List<Range>();
			public Box[] Boxes = new Box[BOX_NUM];
			public bool Run, Schedule, End;
			public bool[] Enable = new bool[BOX_NUM];
			public int Repeat, Round, Pos;
			public long Due;
		}

		private static readonly object FLock = new object();
		private static bool FOpen;
		private static List<byte> FIn = new List<byte>();
		private static List<byte> FOut = new List<byte>();
		private static Channel[] FCh;
		private static Stopwatch FClock = new Stopwatch();
		private static long FBusStart;
		private static bool FDebug;
		private static long FDebugDue;
		private static byte FDebugCount;
		private static bool FUpdating, FErased;
		private static int FNextBlock;
		private static List<byte> FFlash = new List<byte>();
		private static byte[] FImage;
		private static Thread FThread;

		public static string SerialNumber {
			get { return Environment.GetEnvironmentVariable("CANLINE_SIM_SERIAL") ?? DEFAULT_SERIAL; }
		}

		// The firmware image of the last completed update (null before any).
		public static byte[] FirmwareImage {
			get { lock (FLock) { return FImage == null ? null : (byte[])FImage.Clone(); } }
		}

		private static byte[] FirmwareVersion() {
			string s = Environment.GetEnvironmentVariable("CANLINE_SIM_FIRMWARE") ?? DEFAULT_FIRMWARE;
			string[] p = s.Split('.');
			byte[] v = new byte[3];
			for (int i = 0; i < 3 && i < p.Length; i++) byte.TryParse(p[i], out v[i]);
			return v;
		}

		internal static bool Open() {
			lock (FLock) {
				if (FOpen) return false;
				FOpen = true;
				FIn.Clear();
				FOut.Clear();
				FCh = new Channel[3] { new Channel(), new Channel(), new Channel() };
				FDebug = false;
				FUpdating = false;
				FErased = false;
				FClock.Restart();
				FThread = new Thread(Run);
				FThread.IsBackground = true;
				FThread.Start();
				return true;
			}
		}

		internal static void Close() {
			Thread th;
			lock (FLock) {
				FOpen = false;
				th = FThread;
			}
			th.Join();
		}

		internal static int Available {
			get { lock (FLock) { return FOut.Count; } }
		}

		internal static int Read(byte[] buf, int count) {
			lock (FLock) {
				int n = Math.Min(count, FOut.Count);
				FOut.CopyTo(0, buf, 0, n);
				FOut.RemoveRange(0, n);
				return n;
			}
		}

		// Takes command bytes and answers every whole frame among them at once.
		internal static void Write(byte[] buf, int count) {
			lock (FLock) {
				for (int i = 0; i < count; i++) FIn.Add(buf[i]);
				while (0 < FIn.Count) {
					if (FIn[0] != 0xA5) {
						FIn.RemoveAt(0);
						continue;
					}
					if (FIn.Count < 5) break;
					int len = FIn[2] | (FIn[3] << 8);
					if (FIn.Count < len + 5) break;
					byte sum = 0;
					for (int i = 1; i < len + 4; i++) sum += FIn[i];
					byte cmd = FIn[1];
					byte[] p = FIn.GetRange(4, len).ToArray();
					bool ok = sum == FIn[len + 4];
					FIn.RemoveRange(0, len + 5);
					if (ok) Command(cmd, p);
				}
			}
		}

		private static void Emit(byte code, byte[] p) {
			FOut.Add(0xA5);
			FOut.Add(code);
			FOut.Add((byte)p.Length);
			FOut.Add((byte)(p.Length >> 8));
			FOut.AddRange(p);
			byte sum = (byte)(code + p.Length + (p.Length >> 8));
			foreach (byte b in p) sum += b;
			FOut.Add(sum);
		}

		private static void Ack(byte cmd, bool ok, byte[] extra = null) {
			List<byte> p = new List<byte> { cmd, (byte)(ok ? 0 : 1) };
			if (extra != null) p.AddRange(extra);
			Emit(0x80, p.ToArray());
		}

		private static void Status() {
			Emit(0x92, new byte[] {
				(byte)(FCh[0].On ? 1 : 0), (byte)(FCh[1].On ? 1 : 0), (byte)(FCh[LIN].On ? 1 : 0),
				(byte)(FCh[0].End ? 1 : 0), (byte)(FCh[1].End ? 1 : 0), (byte)(FCh[LIN].End ? 1 : 0) });
		}

		// Time since the bus was started, in 0.1 ms.
		private static uint Stamp() {
			return (uint)((FClock.ElapsedTicks - FBusStart) * 10000 / Stopwatch.Frequency);
		}

		private static long Now() {
			return FClock.ElapsedMilliseconds;
		}

		private static bool AnyOn() {
			return FCh[0].On || FCh[1].On || FCh[LIN].On;
		}

		private static void Command(byte cmd, byte[] p) {
			bool ok = true;
			int ch = 0 < p.Length ? p[0] : 0;
			if (FUpdating && cmd < 0x50 && cmd != 0x01) {
				Ack(cmd, false);
				return;
			}
			switch (cmd) {
			case 0x01: // version
				byte[] v = new byte[6];
				Array.Copy(FirmwareVersion(), v, 3);
				Array.Copy(HARDWARE, 0, v, 3, 3);
				Ack(cmd, true, v);
				return;
			case 0x10: // hardware filter: the channel's range filters start afresh
				if (1 < ch) { ok = false; break; }
				FCh[ch].Ranges.Clear();
				break;
			case 0x11: // range filter
				if (1 < ch) { ok = false; break; }
				if (p[2] != 0) {
					Range r = new Range();
					r.IdType = p[3];
					r.From = BitConverter.ToUInt32(p, 4);
					r.To = BitConverter.ToUInt32(p, 8);
					FCh[ch].Ranges.Add(r);
				}
				break;
			case 0x12: // CAN config
				if (1 < ch) { ok = false; break; }
				FCh[ch].Silent = p[2] == 0;
				break;
			case 0x13: // LIN config
				break;
			case 0x20: // CAN start
			case 0x21: // CAN stop
				if (!AnyOn()) FBusStart = FClock.ElapsedTicks;
				for (int i = 0; i < 2; i++) {
					if ((ch & (1 << i)) == 0) continue;
					FCh[i].On = cmd == 0x20;
					FCh[i].Run = false;
				}
				Status();
				break;
			case 0x22: // LIN start
			case 0x23: // LIN stop
				if (!AnyOn()) FBusStart = FClock.ElapsedTicks;
				FCh[LIN].On = cmd == 0x22;
				FCh[LIN].Run = false;
				Status();
				break;
			case 0x30: // CAN send / load box
				if (1 < ch || BOX_NUM <= p[2]) { ok = false; break; }
				Box b = new Box();
				b.Time = BitConverter.ToUInt32(p, 3);
				b.Ext = p[7] != 0;
				b.Id = BitConverter.ToUInt32(p, 8);
				b.Dlc = p[12];
				Array.Copy(p, 13, b.Data, 0, 8);
				if (p[1] == 0) {
					if (!FCh[ch].On) { ok = false; break; }
					SendCan(ch, b);
				} else {
					if (FCh[ch].Boxes[p[2]] != null) b.Due = FCh[ch].Boxes[p[2]].Due;
					FCh[ch].Boxes[p[2]] = b;
				}
				break;
			case 0x31: // CAN cyclic start
				if (1 < ch || !FCh[ch].On) { ok = false; break; }
				ok = Start(FCh[ch], p[1] == 1, BitConverter.ToUInt16(p, 2), BitConverter.ToUInt32(p, 4));
				break;
			case 0x32: // CAN cyclic stop
				if (1 < ch) { ok = false; break; }
				FCh[ch].Run = false;
				break;
			case 0x33: // debug send start
				FDebug = true;
				FDebugDue = Now();
				break;
			case 0x34: // debug send stop
				FDebug = false;
				break;
			case 0x40: // LIN send / load box
				if (BOX_NUM <= p[1]) { ok = false; break; }
				Box l = new Box();
				l.Time = BitConverter.ToUInt32(p, 2);
				l.Id = p[6];
				l.Dlc = p[7];
				l.Sum = p[8];
				Array.Copy(p, 9, l.Data, 0, 8);
				if (p[0] == 0) {
					if (!FCh[LIN].On) { ok = false; break; }
					SendLin(l);
				} else {
					if (FCh[LIN].Boxes[p[1]] != null) l.Due = FCh[LIN].Boxes[p[1]].Due;
					FCh[LIN].Boxes[p[1]] = l;
				}
				break;
			case 0x41: // LIN send start: 0 interval, 1 slave, 2 schedule
				if (!FCh[LIN].On) { ok = false; break; }
				ok = Start(FCh[LIN], p[0] == 2, BitConverter.ToUInt16(p, 1), BitConverter.ToUInt32(p, 3));
				// No master on the simulated bus: slave responses are kept, never sent.
				if (p[0] == 1) FCh[LIN].Run = false;
				break;
			case 0x42: // LIN send stop
				FCh[LIN].Run = false;
				break;
			case 0x50: // firmware update start: the bus stops
				FUpdating = true;
				FErased = false;
				foreach (Channel c in FCh) {
					c.On = false;
					c.Run = false;
				}
				FDebug = false;
				Status();
				break;
			case 0x51: // flash erase
				ok = FUpdating;
				FErased = ok;
				FFlash.Clear();
				FNextBlock = 0;
				break;
			case 0x52: // flash write, blocks in order from 0
				ok = FErased && BitConverter.ToUInt16(p, 0) == FNextBlock;
				if (ok) {
					for (int i = 2; i < p.Length; i++) FFlash.Add(p[i]);
					FNextBlock++;
				}
				break;
			case 0x53: // firmware update end
				ok = FErased;
				if (ok) FImage = FFlash.ToArray();
				FUpdating = false;
				FErased = false;
				break;
			default:
				ok = false;
				break;
			}
			Ack(cmd, ok);
		}

		private static bool Start(Channel c, bool schedule, int repeat, uint mask) {
			for (int i = 0; i < BOX_NUM; i++) {
				c.Enable[i] = (mask & (1u << i)) != 0;
				if (c.Enable[i] && c.Boxes[i] == null) return false;
				if (c.Enable[i]) c.Boxes[i].Due = Now();
			}
			c.Schedule = schedule;
			c.Repeat = repeat;
			c.Round = 0;
			c.Pos = 0;
			c.Due = Now();
			c.Run = true;
			if (c.End) {
				c.End = false;
				Status();
			}
			return true;
		}

		private static bool Pass(Channel c, Box b) {
			if (c.Ranges.Count == 0) return true;
			foreach (Range r in c.Ranges) {
				if ((r.IdType != 0) == b.Ext && r.From <= b.Id && b.Id <= r.To) return true;
			}
			return false;
		}

		private static void CanRecord(byte type, Box b) {
			byte[] p = new byte[19];
			p[0] = type;
			BitConverter.GetBytes(Stamp()).CopyTo(p, 1);
			p[5] = (byte)(b.Ext ? 1 : 0);
			BitConverter.GetBytes(b.Id).CopyTo(p, 6);
			p[10] = b.Dlc;
			Array.Copy(b.Data, 0, p, 11, 8);
			Emit(0x90, p);
		}

		// Record types: 240/241 CAN1 RX/TX, 243/244 CAN2 RX/TX.
		private static void SendCan(int ch, Box b) {
			if (!FCh[ch].On || FCh[ch].Silent) return;
			CanRecord((byte)(ch == 0 ? 241 : 244), b);
			Channel other = FCh[1 - ch];
			if (other.On && Pass(other, b)) CanRecord((byte)(ch == 0 ? 243 : 240), b);
		}

		// A master frame comes back as a LIN TX record (247), status 0 classic or 1 enhanced.
		private static void SendLin(Box b) {
			byte[] p = new byte[16];
			p[0] = 247;
			BitConverter.GetBytes(Stamp()).CopyTo(p, 1);
			p[5] = (byte)b.Id;
			p[6] = b.Dlc;
			p[7] = (byte)(b.Sum == 0 ? 0 : 1);
			Array.Copy(b.Data, 0, p, 8, 8);
			Emit(0x91, p);
		}

		private static void Send(int ch, Box b) {
			if (ch == LIN) SendLin(b);
			else SendCan(ch, b);
		}

		private static void Run() {
			while (true) {
				lock (FLock) {
					if (!FOpen) return;
					long now = Now();
					for (int ch = 0; ch < 3; ch++) Cycle(ch, now);
					if (FDebug && FDebugDue <= now) {
						Box b = new Box();
						b.Id = 0x7DF;
						b.Dlc = 8;
						b.Data[0] = FDebugCount++;
						SendCan(0, b);
						FDebugDue += 100;
					}
				}
				Thread.Sleep(1);
			}
		}

		private static void Cycle(int ch, long now) {
			Channel c = FCh[ch];
			if (!c.Run) return;
			if (!c.Schedule) {
				// Interval: each enabled box at its own period.
				for (int i = 0; i < BOX_NUM; i++) {
					Box b = c.Boxes[i];
					if (!c.Enable[i] || now < b.Due) continue;
					Send(ch, b);
					b.Due = now + Math.Max(b.Time, 1);
				}
				return;
			}
			// Schedule: enabled boxes one after another, each after the previous one's time.
			if (now < c.Due) return;
			while (c.Pos < BOX_NUM && !c.Enable[c.Pos]) c.Pos++;
			if (c.Pos < BOX_NUM) {
				Send(ch, c.Boxes[c.Pos]);
				c.Due = now + c.Boxes[c.Pos].Time;
				c.Pos++;
			}
			while (c.Pos < BOX_NUM && !c.Enable[c.Pos]) c.Pos++;
			if (c.Pos < BOX_NUM) return;
			c.Pos = 0;
			c.Round++;
			if (0 < c.Repeat && c.Repeat <= c.Round) {
				c.Run = false;
				c.End = true;
				Status();
			}
		}
	}
}

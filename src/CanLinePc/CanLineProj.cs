/*
 * Holds every setting of a CAN/LIN tool project in memory. It saves those settings to a sectioned
 * CSV text file and loads them back, and it converts between physical signal values and raw bits
 * in an 8-byte frame. The constructor allocates every fixed-size slot and then calls Clear, which
 * writes the defaults that LoadFromFile also starts from. SaveToFile writes bracketed section
 * headers followed by comma rows, and LoadFromFile reads them back with a state machine keyed on
 * the last header seen. SetPhyValue and GetValueRange share the saturating helpers, so a scale or
 * offset that would leave decimal range clamps to the decimal limits instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace CanLinePc {

	public class CanLineProj {

		/// <summary>
		/// LoadFromFile compares the extension with this constant exactly, so a name ending in
		/// ".CL1PRJ" is rejected.
		/// </summary>
		public const string EXTENSION = ".cl1prj";
		/// <summary>
		/// Sizes the second dimension of GraphInfo and bounds the graph number read from a
		/// "[CAN_GRAPHn]" or "[LIN_GRAPHn]" header, whose number is read as a single digit.
		/// </summary>
		public const int MAX_GRAPH_NUM = 3;
		/// <summary>
		/// SaveToFile writes all FILTER_NUM rows for each CAN channel, and LoadFromFile accepts
		/// only rows numbered 1 to FILTER_NUM.
		/// </summary>
		public const int FILTER_NUM = 10;

		// 物理値decimalの飽和解決（共通）: decimal表現域の+/-最大まで飽和。
		internal static decimal ToDecimalSaturating(double value, decimal nanFallback = 0m) {
			// A NaN maps to the caller's fallback: SetPhyValue and GetValueRange pass 1 for the
			// scale and 0 for the offset, so a NaN leaves those neutral in the conversion.
			if (double.IsNaN(value)) return nanFallback;
			if (double.IsPositiveInfinity(value)) return decimal.MaxValue;
			if (double.IsNegativeInfinity(value)) return decimal.MinValue;
			// A double outside decimal range makes the decimal cast throw OverflowException, so
			// values beyond this bound saturate in either sign before the cast.
			const double DEC_MAX = 7.9228162514264337593543950335E+28; // decimal.MaxValue
			if (value > +DEC_MAX) return decimal.MaxValue;
			if (value < -DEC_MAX) return decimal.MinValue;
			return (decimal)value;
		}

		// 座標変換: x*s+o。decimal範囲を超える場合は飽和値を返す。
		private static decimal LinSat(decimal x, decimal s, decimal o) {
			// With zero scale, every raw value maps to the offset.
			if (s == 0m) return o;
			decimal ax = Math.Abs(x), asg = Math.Abs(s);
			// Only a factor of magnitude 1 or more can push the product out of range, and
			// comparing against MaxValue/|s| avoids computing the overflowing product. Example: x
			// 1E28, s 10 gives a limit of about 7.9E27, so the result saturates, taking its sign
			// from the signs of x and s.
			if (asg >= 1m && ax > decimal.MaxValue / asg) {
				bool neg = (Math.Sign(x) * Math.Sign(s)) < 0;
				return neg ? decimal.MinValue : decimal.MaxValue;
			}
			decimal xs = x * s;
			// The addition is checked the same way: with o >= 0 only upward overflow is possible,
			// and with o < 0 only downward overflow is possible.
			if (o >= 0m) { if (xs > decimal.MaxValue - o) return decimal.MaxValue; }
			else { if (xs < decimal.MinValue - o) return decimal.MinValue; }
			return xs + o;
		}

		// 逆変換: (y-o)/s。decimal範囲を超える場合は飽和値を返す（例外にしない）。
		// s=0の場合はyとoの大小比較で符号を決める。
		private static decimal LinSatInv(decimal y, decimal s, decimal o) {
			// With zero scale, no x solves x*0+o=y unless y equals o; then 0 is returned,
			// otherwise the result saturates toward the side on which y lies.
			if (s == 0m) {
				int c = y.CompareTo(o);
				if (c == 0) return 0m;
				return c > 0 ? decimal.MaxValue : decimal.MinValue;
			}
			decimal asg = Math.Abs(s);
			// y - o can itself leave decimal range. A saturated result takes the sign of that
			// out-of-range difference, flipped when s is negative. Example: y = decimal.MinValue,
			// o = 1, s = 2 gives decimal.MinValue.
			if (o >= 0m) { if (y < decimal.MinValue + o) return s > 0m ? decimal.MinValue : decimal.MaxValue; }
			else { if (y > decimal.MaxValue + o) return s > 0m ? decimal.MaxValue : decimal.MinValue; }
			decimal diff = y - o;
			// Dividing by |s| < 1 enlarges the value, so it is checked first. Example: diff 1E28, s
			// 0.1 would give 1E29, beyond decimal range.
			if (asg < 1m && Math.Abs(diff) > decimal.MaxValue * asg) {
				return (diff >= 0m) == (s >= 0m) ? decimal.MaxValue : decimal.MinValue;
			}
			// With |s| of 1 or more, the division cannot grow the magnitude, so no further check
			// is needed.
			return diff / s;
		}

		/// <summary>
		/// One signal definition row. SetPhyValue and GetValueRange read the bit layout, Scale,
		/// Offset, Min and Max from it. Min and Max are kept as text and take effect only when they
		/// parse as decimal.
		/// </summary>
		public class SIGNAL_INFO {
			public string Name;		//シグナル名
			public int IdType;		//ID種別（0:標準ID 1:拡張ID）
			public uint ID;			//CAN ID（標準:11bit 拡張:29bit）
			public int StartBit;		//スタートビット
			public int BitSize;		//ビットサイズ
			public bool Signed;		//符号あり
			public int Endian;		//エンディアン（0:Big 1:Little）
			public double Scale;		//Scale
			public double Offset;		//Offset
			public string Unit;		//単位
			public string Min;		//最小値
			public string Max;		//最大値
			public string Comment;		//コメント
			public double dbMin;		//内部的に使用（最小信号値）
			public double dbMax;		//内部的に使用（最大信号値）
			public int BigShift;		//内部的に使用（シフト量）

			public SIGNAL_INFO() { }
		}

		/// <summary>
		/// One plotted signal. LoadFromFile fills CH, Name and Color by the column positions given
		/// in the section's "No" header row.
		/// </summary>
		public class GRAPH_SIGNAL {
			public int CH;			//CH（1/2）
			public string Name;		//シグナル名
			public int Color;		//描画色

			public GRAPH_SIGNAL() { }
		}

		public class LOG_SIGNAL {
			public int CH;			//CH（1/2）
			public string Name;		//シグナル名

			public LOG_SIGNAL() { }
		}

		public class GRAPH_INFO {
			public bool Display;		//表示有無
			public int X_Rate;		//描画周期（ms）
			public int X_Tick;		//X軸メモリ間隔
			public int X_Num;		//X軸表示数
			public double Y_Min;		//Y軸最小値
			public double Y_Tick;		//Y軸メモリ間隔
			public double Y_Max;		//Y軸最大値
			public List<GRAPH_SIGNAL> Signal = new List<GRAPH_SIGNAL>();	//グラフ表示シグナル

			public GRAPH_INFO() { }
		}

		public class LOG_INFO {
			public bool Log;		//ログ記録有無
			public int LogRate;		//ログ記録周期（ms）
			public string LogDir;		//ログ保存先
			public List<LOG_SIGNAL> Signal = new List<LOG_SIGNAL>();	//ログ記録シグナル

			public LOG_INFO() { }
		}

		/// <summary>
		/// FromID and ToID stay as text: SaveToFile writes them unquoted, and LoadFromFile reads
		/// them back trimmed.
		/// </summary>
		public class FILTER_INFO {
			public bool Enable;			//フィルタ有効/無効
			public int IdType;			//ID種別（0:標準ID 1:拡張ID）
			public string FromID;		//受信IDフィルタ（from）
			public string ToID;			//受信IDフィルタ（to）

			public FILTER_INFO() { }
		}

		/// <summary>
		/// Data always has 8 bytes regardless of Dlc. IdType 0 makes SaveToFile write the ID as 3
		/// hex digits, and any other value as 8.
		/// </summary>
		public class CAN_SEND {
			public byte IdType;		//ID種別（0:標準ID 1:拡張ID）
			public uint ID;			//CAN ID（標準:11bit 拡張:29bit）
			public byte Dlc;		//DLC
			public byte[] Data = new byte[8];	//Data
			public bool Interval;		//周期送信
			public uint Time;		//周期送信時間

			public CAN_SEND() { }
		}

		/// <summary>
		/// Value and Step are decimal text. LoadFromFile rewrites them in invariant culture,
		/// turning an unparsable value into "0" and an unparsable step into "1".
		/// </summary>
		public class CAN_SIGNAL_VALUE {
			public int Ch;
			public int BoxNo;
			public string SignalName;
			public string Value;
			public string Step;
			public CAN_SIGNAL_VALUE() { }
		}

		/// <summary>
		/// SaveToFile writes the one-byte ID as two hex digits, and LoadFromFile parses it back as
		/// hex.
		/// </summary>
		public class LIN_SEND {
			public bool Enable;			//送信有効/無効
			public byte ID;			//LIN ID
			public byte Dlc;		//DLC
			public byte[] Data = new byte[8];	//Data
			public byte SumType;		//チェックサム計算方式
			public bool Interval;		//周期送信
			public uint Time;		//周期送信時間

			public LIN_SEND() { }
		}

		public class LIN_SIGNAL_VALUE {
			public int BoxNo;
			public string SignalName;
			public string Value;
			public string Step;
			public LIN_SIGNAL_VALUE() { }
		}



		/// <summary>
		/// ファイル名
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// 変更発生フラグ
		/// </summary>
		public bool Edited { get; set; }

		/// <summary>
		/// ツール設定（モード）
		/// </summary>
		public int Mode { get; set; }

		/// <summary>
		/// CAN/LINシグナル定義
		///		0：CAN1
		///		1：CAN2
		///		2：LIN
		/// </summary>
		public List<SIGNAL_INFO>[] Signals = new List<SIGNAL_INFO>[3];

		/// <summary>
		/// CAN/LINグラフ表示情報
		///		0:CAN
		///		1:LIN
		/// </summary>
		public GRAPH_INFO[,] GraphInfo = new GRAPH_INFO[2, MAX_GRAPH_NUM];

		/// <summary>
		/// CAN/LINログ記録情報
		///		0:CAN
		///		1:LIN
		/// </summary>
		public LOG_INFO[] LogInfo = new LOG_INFO[2];

		/// <summary>
		/// CAN/フィルタ設定情報
		///		0:CAN1
		///		1:CAN2
		/// </summary>
		public FILTER_INFO[,] FilterInfo = new FILTER_INFO[2, FILTER_NUM];

		/// <summary>
		/// CAN/送信イベント設定情報
		///		0:CAN1
		///		1:CAN2
		/// </summary>
		public CAN_SEND[,] CanSend = new CAN_SEND[2, 20];

		/// <summary>
		/// CAN/送信種別
		///		0:CAN1
		///		1:CAN2
		/// </summary>
		public int[] CanSendType = new int[2];

		/// <summary>
		/// CAN/繰り返し回数
		///		0:CAN1
		///		1:CAN2
		/// </summary>
		public int[] CanRepeCount = new int[2];

		/// <summary>
		/// CAN物理値設定情報
		/// </summary>
		public List<CAN_SIGNAL_VALUE> CanSignalValues = new List<CAN_SIGNAL_VALUE>();

		/// <summary>
		/// LIN/送信イベント設定情報
		/// </summary>
		public LIN_SEND[] LinSend = new LIN_SEND[20];

		/// <summary>
		/// LIN/ヘッダ方式
		/// </summary>
		public int LinSendMode { get; set; }

		/// <summary>
		/// LIN/送信種別
		/// </summary>
		public int LinSendType { get; set; }

		/// <summary>
		/// LIN/繰り返し回数
		/// </summary>
		public int LinRepeCount { get; set; }

		/// <summary>
		/// LIN物理値設定情報
		/// </summary>
		public List<LIN_SIGNAL_VALUE> LinSignalValues = new List<LIN_SIGNAL_VALUE>();

		/// <summary>
		/// CAN通信設定
		/// </summary>
		public CAN_CONFIG[] CanConfig = new CAN_CONFIG[2];

		/// <summary>
		/// LIN通信設定
		/// </summary>
		public LIN_CONFIG LinConfig = new LIN_CONFIG();

		/// <summary>
		/// Every array slot gets an object before Clear runs, because Clear only assigns fields of
		/// existing objects and would hit a null slot otherwise.
		/// </summary>
		public CanLineProj() {
			this.FileName = "";
			this.Edited = false;
			this.Mode = 0;
			for (int i = 0; i < 2; i++) this.CanConfig[i] = new CAN_CONFIG();
			for (int i = 0; i < 3; i++) this.Signals[i] = new List<SIGNAL_INFO>();
			for (int ch = 0; ch < 2; ch++) {
				for (int i = 0; i < MAX_GRAPH_NUM; i++) this.GraphInfo[ch, i] = new GRAPH_INFO();
			}
			for (int i = 0; i < 2; i++) this.LogInfo[i] = new LOG_INFO();
			for (int ch = 0; ch < 2; ch++) {
				for (int i = 0; i < FILTER_NUM; i++) this.FilterInfo[ch, i] = new FILTER_INFO();
			}
			for (int ch = 0; ch < 2; ch++) {
				for (int i = 0; i < 20; i++) this.CanSend[ch, i] = new CAN_SEND();
				this.CanSendType[ch] = 0;
				this.CanRepeCount[ch] = 0;
			}
			for (int i = 0; i < 20; i++) this.LinSend[i] = new LIN_SEND();
			this.LinSendMode = 0;
			this.LinSendType = 0;
			this.LinRepeCount = 0;
			this.Clear();
		}

		/// <summary>
		/// Resets everything to defaults in place: lists are emptied and the same slot objects are
		/// overwritten rather than replaced. It also blanks FileName and clears Edited, and
		/// LoadFromFile relies on it for its starting state.
		/// </summary>
		public void Clear() {
			this.FileName = "";
			this.Edited = false;
			for (int i = 0; i < 2; i++) {
				this.CanConfig[i].Terminator = false;
				this.CanConfig[i].Mode = CAN_MODE.NORMAL;
				this.CanConfig[i].BaudRate = CAN_RATE._500K;
				this.CanConfig[i].SampPoint = CAN_SP._80per;
			}
			this.LinConfig.BaudRate = LIN_RATE._19200;
			this.LinConfig.PullUpp = false;
			for (int i = 0; i < 3; i++) this.Signals[i].Clear();
			for (int ch = 0; ch < 2; ch++) {
				for (int i = 0; i < MAX_GRAPH_NUM; i++) {
					this.GraphInfo[ch, i].Display = false;
					this.GraphInfo[ch, i].X_Rate = 100;
					this.GraphInfo[ch, i].X_Tick = 10;
					this.GraphInfo[ch, i].X_Num = 100;
					this.GraphInfo[ch, i].Y_Min = 0;
					this.GraphInfo[ch, i].Y_Tick = 10;
					this.GraphInfo[ch, i].Y_Max = 100;
					this.GraphInfo[ch, i].Signal.Clear();
				}
			}
			for (int i = 0; i < 2; i++) {
				this.LogInfo[i].Log = false;
				this.LogInfo[i].LogRate = 100;
				this.LogInfo[i].LogDir = "";
				this.LogInfo[i].Signal.Clear();
			}
			for (int ch = 0; ch < 2; ch++) {
				for (int i = 0; i < FILTER_NUM; i++) {
					this.FilterInfo[ch, i].Enable = false;
					this.FilterInfo[ch, i].IdType = 0;
					this.FilterInfo[ch, i].FromID = "";
					this.FilterInfo[ch, i].ToID = "";
				}
			}
			for (int ch = 0; ch < 2; ch++) {
				for (int i = 0; i < 20; i++) {
					this.CanSend[ch, i].IdType = 0;
					// 0x7FF is the largest 11-bit value, which fits a standard ID (IdType 0).
					this.CanSend[ch, i].ID = 0x7FF;
					this.CanSend[ch, i].Dlc = 8;
					for (int j = 0; j < 8; j++) this.CanSend[ch, i].Data[j] = 0;
					this.CanSend[ch, i].Interval = false;
					this.CanSend[ch, i].Time = 1000;
				}
				this.CanSendType[ch] = 0;
				this.CanRepeCount[ch] = 0;
			}
			this.CanSignalValues.Clear();
			for (int i = 0; i < 20; i++) {
				this.LinSend[i].Enable = false;
				this.LinSend[i].ID = 0x3c;
				this.LinSend[i].Dlc = 8;
				for (int j = 0; j < 8; j++) this.LinSend[i].Data[j] = 0;
				this.LinSend[i].SumType = 0;
				this.LinSend[i].Interval = false;
				this.LinSend[i].Time = 1000;
			}
			this.LinSendMode = 0;
			this.LinSendType = 0;
			this.LinRepeCount = 0;
			this.LinSignalValues.Clear();
		}

		/// <summary>
		/// mode is the first GraphInfo index (0 CAN, 1 LIN); the result counts graphs whose Display
		/// flag is set, from 0 to MAX_GRAPH_NUM. Any other mode throws IndexOutOfRangeException.
		/// </summary>
		public int GetGraphTotal(int mode) {
			int total = 0;
			for (int i = 0; i < MAX_GRAPH_NUM; i++) {
				if (this.GraphInfo[mode, i].Display) total++;
			}
			return total;
		}

		/// <summary>
		/// Writes sections in a fixed order and returns true only when everything was written. Each
		/// section starts with a one-field bracketed header, which LoadFromFile uses to switch
		/// modes, followed by comma rows or Key,Value lines.
		/// </summary>
		public bool SaveToFile(string sFile) {
			string[] sKey = { "CAN1", "CAN2", "LIN" };
			string[] sKey2 = { "CAN", "LIN" };
			try {
				// UTF8Encoding(true) writes a byte order mark, and LoadFromFile's reader detects
				// it and reads the file as UTF-8 rather than Shift-JIS.
				using (StreamWriter sw = new StreamWriter(sFile, false, new System.Text.UTF8Encoding(true))) {
					sw.WriteLine("[SYSTEM]");
					sw.WriteLine("Mode," + this.Mode.ToString());
					// Names, units, limits, comments and folders are quoted when they hold a comma
					// or a quote, so the columns stay in place when the file is read back.
					for (int ch = 0; ch < 3; ch++) {
						sw.WriteLine("[" + sKey[ch] + "_SIGNAL]");
						for (int i = 0; i < this.Signals[ch].Count; i++) {
							string str = (i + 1).ToString() + ",";
							str += GFuncs.CsvField(this.Signals[ch][i].Name) + ",";
							str += this.Signals[ch][i].IdType.ToString() + ",";
							// The ID is written as plain hex without a prefix; the loader strips
							// an optional "0x" and parses base 16.
							str += this.Signals[ch][i].ID.ToString("X") + ",";
							str += this.Signals[ch][i].StartBit.ToString() + ",";
							str += this.Signals[ch][i].BitSize.ToString() + ",";
							str += this.Signals[ch][i].Signed.ToString() + ",";
							str += this.Signals[ch][i].Endian.ToString() + ",";
							// Invariant culture keeps '.' as the decimal separator whatever the
							// user's locale is.
							str += this.Signals[ch][i].Scale.ToString(CultureInfo.InvariantCulture) + ",";
							str += this.Signals[ch][i].Offset.ToString(CultureInfo.InvariantCulture) + ",";
							str += GFuncs.CsvField(this.Signals[ch][i].Unit) + ",";
							str += GFuncs.CsvField(this.Signals[ch][i].Min) + ",";
							str += GFuncs.CsvField(this.Signals[ch][i].Max) + ",";
							str += GFuncs.CsvField(this.Signals[ch][i].Comment);
							sw.WriteLine(str);
						}
					}
					for (int ch = 0; ch < 2; ch++) {
						for (int i = 0; i < MAX_GRAPH_NUM; i++) {
							sw.WriteLine(string.Format("[{0}_GRAPH{1}]", sKey2[ch], i + 1));
							sw.WriteLine("Display," + this.GraphInfo[ch, i].Display.ToString());
							sw.WriteLine("X_Rate," + this.GraphInfo[ch, i].X_Rate.ToString());
							sw.WriteLine("X_Tick," + this.GraphInfo[ch, i].X_Tick.ToString());
							sw.WriteLine("X_Num," + this.GraphInfo[ch, i].X_Num.ToString());
							sw.WriteLine("Y_Min," + this.GraphInfo[ch, i].Y_Min.ToString(CultureInfo.InvariantCulture));
							sw.WriteLine("Y_Max," + this.GraphInfo[ch, i].Y_Max.ToString(CultureInfo.InvariantCulture));
							sw.WriteLine("Y_Tick," + this.GraphInfo[ch, i].Y_Tick.ToString(CultureInfo.InvariantCulture));
							// This header row tells LoadFromFile which column holds CH, Signal
							// Name and Color.
							sw.WriteLine("No,CH,Signal Name,Color");
							for (int j = 0; j < this.GraphInfo[ch, i].Signal.Count; j++) {
								sw.WriteLine((j + 1).ToString() + "," + this.GraphInfo[ch, i].Signal[j].CH.ToString() + "," + GFuncs.CsvField(this.GraphInfo[ch, i].Signal[j].Name) + "," + this.GraphInfo[ch, i].Signal[j].Color.ToString());
							}
						}
					}
					for (int i = 0; i < 2; i++) {
						sw.WriteLine("[" + sKey2[i] + "_LOG]");
						sw.WriteLine("Log," + this.LogInfo[i].Log.ToString());
						sw.WriteLine("LogRate," + this.LogInfo[i].LogRate.ToString());
						sw.WriteLine("LogDir," + GFuncs.CsvField(this.LogInfo[i].LogDir));
						sw.WriteLine("No,CH,Signal Name");
						for (int j = 0; j < this.LogInfo[i].Signal.Count; j++) {
							sw.WriteLine((j + 1).ToString() + "," + this.LogInfo[i].Signal[j].CH.ToString() + "," + GFuncs.CsvField(this.LogInfo[i].Signal[j].Name));
						}
					}
					for (int ch = 0; ch < 2; ch++) {
						sw.WriteLine("[" + sKey[ch] + "_FILTER]");
						for (int i = 0; i < FILTER_NUM; i++) {
							string str = (i + 1).ToString() + ",";
							str += this.FilterInfo[ch, i].Enable.ToString() + ",";
							str += this.FilterInfo[ch, i].IdType + ",";
							str += this.FilterInfo[ch, i].FromID + ",";
							str += this.FilterInfo[ch, i].ToID;
							sw.WriteLine(str);
						}
					}
					for (int ch = 0; ch < 2; ch++) {
						sw.WriteLine("["  + sKey[ch] +  "_SEND]");
						for (int i = 0; i < 20; i++) {
							string str = (i + 1).ToString() + ",";
							str += this.CanSend[ch, i].IdType.ToString() + ",";
							// A standard ID is padded to 3 hex digits and an extended one to 8;
							// the loader parses either width.
							if (this.CanSend[ch, i].IdType == 0) {
								str += this.CanSend[ch, i].ID.ToString("X3") + ",";
							}
							else {
								str += this.CanSend[ch, i].ID.ToString("X8") + ",";
							}
							str += this.CanSend[ch, i].Dlc.ToString() + ",";
							for (int j = 0; j < 8; j++) {
								str += this.CanSend[ch, i].Data[j].ToString("X2") + ",";
							}
							str += this.CanSend[ch, i].Interval.ToString() + ",";
							str += this.CanSend[ch, i].Time.ToString();
							sw.WriteLine(str);
						}
						// These Key,Value lines sit inside the CANn_SEND section after the 20 slot
						// rows; the loader recognises them by their two fields.
						sw.WriteLine("Can" + (ch + 1).ToString() + "SendType," + this.CanSendType[ch].ToString());
						sw.WriteLine("Can" + (ch + 1).ToString() + "RepeCount," + this.CanRepeCount[ch].ToString());
					}
					sw.WriteLine("[CAN_SEND_SIGNAL]");
					foreach (CAN_SIGNAL_VALUE item in this.CanSignalValues) {
						string str = item.Ch.ToString() + ",";
						str += item.BoxNo.ToString() + ",";
						str += GFuncs.CsvField(item.SignalName) + ",";
						// Value and Step are written as stored, without CsvField quoting.
						str += item.Value + ",";
						str += item.Step;
						sw.WriteLine(str);
					}
					sw.WriteLine("[LIN_SEND]");
					for (int i = 0; i < 20; i++) {
						string str = (i + 1).ToString() + ",";
						str += this.LinSend[i].Enable.ToString() + ",";
						str += this.LinSend[i].ID.ToString("X2") + ",";
						str += this.LinSend[i].Dlc.ToString() + ",";
						for (int j = 0; j < 8; j++) {
							str += this.LinSend[i].Data[j].ToString("X2") + ",";
						}
						str += this.LinSend[i].SumType.ToString() + ",";
						str += this.LinSend[i].Interval.ToString() + ",";
						str += this.LinSend[i].Time.ToString();
						sw.WriteLine(str);
					}
					sw.WriteLine("LinSendMode," + this.LinSendMode.ToString());
					sw.WriteLine("LinSendType," + this.LinSendType.ToString());
					sw.WriteLine("LinRepeCount," + this.LinRepeCount.ToString());
					sw.WriteLine("[LIN_SEND_SIGNAL]");
					foreach (LIN_SIGNAL_VALUE item in this.LinSignalValues) {
						string str = item.BoxNo.ToString() + ",";
						str += GFuncs.CsvField(item.SignalName) + ",";
						str += item.Value + ",";
						str += item.Step;
						sw.WriteLine(str);
					}
					for (int i = 0; i < 2; i++) {
						sw.WriteLine("[" + sKey[i] + "_COM]");
						sw.WriteLine("Terminator," + this.CanConfig[i].Terminator.ToString());
						// Enums are written as their integer values, and LoadFromFile casts the
						// integers back.
						sw.WriteLine("Mode," + ((int)this.CanConfig[i].Mode).ToString());
						sw.WriteLine("BaudRate," + ((int)this.CanConfig[i].BaudRate).ToString());
						sw.WriteLine("SampPoint," + ((int)this.CanConfig[i].SampPoint).ToString());
					}
					sw.WriteLine("[LIN_COM]");
					sw.WriteLine("BaudRate," + ((int)this.LinConfig.BaudRate).ToString());
					sw.WriteLine("PullUpp," + this.LinConfig.PullUpp.ToString());
					// Edited and FileName are updated only after every line was written and flushed
					// without an exception.
					sw.Flush();
					this.Edited = false;
					this.FileName = sFile;
					return true;
				}
			}
			catch (Exception ex) {
				// Any exception shows a message and returns false, leaving FileName and Edited
				// unchanged. The writer was opened to overwrite, so the file may then hold only
				// the lines written before the failure.
				MessageBox.Show(Properties.Resources.MsgProjectFileSaveError + "\r\n" + ex.Message, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return false;
			}
		}

		public bool LoadFromFile(string sFile) {
			if (!File.Exists(sFile)) return false;
			// Both early exits return false without a message; the extension check is an exact
			// string comparison.
			if (Path.GetExtension(sFile) != EXTENSION) return false;
			// Clear runs before parsing, so sections missing from the file keep their defaults. If
			// parsing throws, the project keeps the defaults plus the rows read so far, with an
			// empty FileName.
			this.Clear();
			try {
				// The detectEncodingFromByteOrderMarks argument is true, so a file with a UTF-8
				// BOM, as SaveToFile writes, is read as UTF-8; a file without a BOM is read as
				// Shift-JIS.
				using (StreamReader sr = new StreamReader(sFile, System.Text.Encoding.GetEncoding("shift-jis"), true)) {
					// iMode values: -1 ignore rows, 0 signals, 1 graph, 2 log, 3 filter, 4 CAN
					// send, 5 LIN send, 6 CAN com, 7 LIN com, 8 system, 9 CAN send signal, 10 LIN
					// send signal. In mode 0, iGraphCh is the Signals index (0 CAN1, 1 CAN2, 2
					// LIN).
					int iMode = -1;
					int iGraphCh = -1;
					int iGraphNo = -1;
					int iLogCh = -1;
					int iCanCh = -1;
					// Column positions from the last "No" header row, shared by the graph and log
					// sections; -1 means the column was not named.
					int iFileNoCH = -1;
					int iFileNoName = -1;
					int iFileNoColor = -1;
					int iFileNo = -1;
					while (!sr.EndOfStream) {
						string csvLine = sr.ReadLine();
						string[] data = GFuncs.CsvSplit(csvLine);
						// A line that splits into one field is a section header; lines with more
						// fields are rows handled under the current mode.
						if (data.Length == 1) {
							string sKey = data[0].Trim();
							if (sKey == "[CAN1_SIGNAL]") {
								iMode = 0;
								iGraphCh = 0;
							}
							else if (sKey == "[CAN2_SIGNAL]") {
								iMode = 0;
								iGraphCh = 1;
							}
							else if (sKey == "[LIN_SIGNAL]") {
								iMode = 0;
								iGraphCh = 2;
							}
							else if (sKey.Contains("[CAN_GRAPH") && int.TryParse(sKey.Substring(10, 1), out iGraphNo)) {
								if (1 <= iGraphNo && iGraphNo <= MAX_GRAPH_NUM) {
									iMode = 1;
									iGraphCh = 0;
									iGraphNo--;
								}
							}
							else if (sKey.Contains("[LIN_GRAPH") && int.TryParse(sKey.Substring(10, 1), out iGraphNo)) {
								if (1 <= iGraphNo && iGraphNo <= MAX_GRAPH_NUM) {
									iMode = 1;
									iGraphCh = 1;
									iGraphNo--;
								}
							}
							else if (sKey == "[CAN_LOG]") {
								iMode = 2;
								iLogCh = 0;
							}
							else if (sKey == "[LIN_LOG]") {
								iMode = 2;
								iLogCh = 1;
							}
							else if (sKey == "[CAN1_FILTER]") {
								iMode = 3;
								iCanCh = 0;
							}
							else if (sKey == "[CAN2_FILTER]") {
								iMode = 3;
								iCanCh = 1;
							}
							else if (sKey == "[CAN1_SEND]") {
								iMode = 4;
								iCanCh = 0;
							}
							else if (sKey == "[CAN2_SEND]") {
								iMode = 4;
								iCanCh = 1;
							}
							else if (sKey == "[LIN_SEND]") {
								iMode = 5;
							}
							else if (sKey == "[CAN1_COM]") {
								iMode = 6;
								iCanCh = 0;
							}
							else if (sKey == "[CAN2_COM]") {
								iMode = 6;
								iCanCh = 1;
							}
							else if (sKey == "[LIN_COM]") {
								iMode = 7;
							}
							else if (sKey == "[SYSTEM]") {
								iMode = 8;
							}
							else if (sKey == "[CAN_SEND_SIGNAL]") {
								iMode = 9;
							}
							else if (sKey == "[LIN_SEND_SIGNAL]") {
								iMode = 10;
							}
							else {
								// An unknown header sets -1, so every row up to the next known
								// header is skipped.
								iMode = -1;
							}
						}
						else if (1 < data.Length) {
							if (iMode == 0) {
								// A signal row needs at least 14 fields, and shorter rows are
								// skipped. An ID that is not valid hex throws, which ends the load
								// through the catch.
								if (13 < data.Length) {
									SIGNAL_INFO si = new SIGNAL_INFO();
									si.Name = data[1].Trim();
									si.IdType = GFuncs.ToIntDef(data[2], 0);
									string strID = data[3].Replace("0x", "");
									si.ID = Convert.ToUInt32(strID.Trim(), 16);
									si.StartBit = GFuncs.ToIntDef(data[4], 0);
									si.BitSize = GFuncs.ToIntDef(data[5], 1);
									si.Signed = GFuncs.ToBoolDef(data[6], false);
									si.Endian = GFuncs.ToIntDef(data[7], 0);
									si.Scale = GFuncs.ToDoubleDef(data[8], 1);
									si.Offset = GFuncs.ToDoubleDef(data[9], 0);
									si.Unit = data[10];
									si.Min = data[11];
									si.Max = data[12];
									si.Comment = data[13];
									this.Signals[iGraphCh].Add(si);
								}
							}
							else if (iMode == 1) {
								string sKey = data[0].Trim();
								// Two-field lines are Key,Value settings. int.Parse, double.Parse
								// and Boolean.Parse throw on bad text, which ends the load.
								if (2 == data.Length) {
									string sData = data[1].Trim();
									if (sKey == "Display") {
										this.GraphInfo[iGraphCh, iGraphNo].Display = Boolean.Parse(sData);
									}
									else if (sKey == "X_Rate") {
										this.GraphInfo[iGraphCh, iGraphNo].X_Rate = int.Parse(sData);
									}
									else if (sKey == "X_Tick") {
										this.GraphInfo[iGraphCh, iGraphNo].X_Tick = int.Parse(sData);
									}
									else if (sKey == "X_Num") {
										this.GraphInfo[iGraphCh, iGraphNo].X_Num = int.Parse(sData);
									}
									else if (sKey == "Y_Min") {
										this.GraphInfo[iGraphCh, iGraphNo].Y_Min = double.Parse(sData, NumberStyles.Float, CultureInfo.InvariantCulture);
									}
									else if (sKey == "Y_Max") {
										this.GraphInfo[iGraphCh, iGraphNo].Y_Max = double.Parse(sData, NumberStyles.Float, CultureInfo.InvariantCulture);
									}
									else if (sKey == "Y_Tick") {
										this.GraphInfo[iGraphCh, iGraphNo].Y_Tick = double.Parse(sData, NumberStyles.Float, CultureInfo.InvariantCulture);
									}
								}
								else {
									// Each header row re-reads the column positions, so the CH,
									// Signal Name and Color columns may appear in any order.
									if (sKey == "No") {
										iFileNoCH = -1;
										iFileNoName = -1;
										iFileNoColor = -1;
										for (int i = 1; i < data.Length; i++) {
											if (data[i].Trim() == "CH") {
												iFileNoCH = i;
											}
											else if (data[i].Trim() == "Signal Name") {
												iFileNoName = i;
											}
											else if (data[i].Trim() == "Color") {
												iFileNoColor = i;
											}
										}
									}
									else if (int.TryParse(sKey, out iFileNo)) {
										GRAPH_SIGNAL gs = new GRAPH_SIGNAL();
										for (int i = 1; i < data.Length; i++) {
											if (iFileNoCH == i) {
												gs.CH = int.Parse(data[i].Trim());
											}
											else if (iFileNoName == i) {
												gs.Name = data[i].Trim();
											}
											else if (iFileNoColor == i) {
												gs.Color = int.Parse(data[i].Trim());
											}
										}
										this.GraphInfo[iGraphCh, iGraphNo].Signal.Add(gs);
									}
								}
							}
							else if (iMode == 2) {
								string sKey = data[0].Trim();
								if (2 == data.Length) {
									string sData = data[1].Trim();
									if (sKey == "Log") {
										this.LogInfo[iLogCh].Log = Boolean.Parse(sData);
									}
									else if (sKey == "LogRate") {
										this.LogInfo[iLogCh].LogRate = int.Parse(sData);
									}
									else if (sKey == "LogDir") {
										this.LogInfo[iLogCh].LogDir = sData;
									}
								}
								else {
									if (sKey == "No") {
										iFileNoCH = -1;
										iFileNoName = -1;
										for (int i = 1; i < data.Length; i++) {
											if (data[i].Trim() == "CH") {
												iFileNoCH = i;
											}
											else if (data[i].Trim() == "Signal Name") {
												iFileNoName = i;
											}
										}
									}
									else if (int.TryParse(sKey, out iFileNo)) {
										LOG_SIGNAL ls = new LOG_SIGNAL();
										for (int i = 1; i < data.Length; i++) {
											if (iFileNoCH == i) {
												ls.CH = int.Parse(data[i].Trim());
											}
											else if (iFileNoName == i) {
												ls.Name = data[i].Trim();
											}
										}
										this.LogInfo[iLogCh].Signal.Add(ls);
									}
								}
							}
							else if (iMode == 3) {
								if (int.TryParse(data[0].Trim(), out iFileNo)) {
									// Row numbers are one-based; numbers outside 1..FILTER_NUM are
									// ignored.
									if (1 <= iFileNo && iFileNo <= FILTER_NUM) {
										iFileNo--;
										this.FilterInfo[iCanCh, iFileNo].Enable = GFuncs.ToBoolDef(data[1].Trim(), false);
										this.FilterInfo[iCanCh, iFileNo].IdType = GFuncs.ToIntDef(data[2].Trim(), 0);
										this.FilterInfo[iCanCh, iFileNo].FromID = data[3].Trim();
										this.FilterInfo[iCanCh, iFileNo].ToID = data[4].Trim();
									}
								}
							}
							else if (iMode == 4) {
								// 14 fields: number, IdType, ID, Dlc, eight data bytes, Interval
								// and Time. Rows numbered outside 1..20 are ignored.
								if (14 <= data.Length) {
									if (int.TryParse(data[0].Trim(), out iFileNo)) {
										if (1 <= iFileNo && iFileNo <= 20) {
											iFileNo = iFileNo - 1;
											this.CanSend[iCanCh, iFileNo].IdType = GFuncs.ToByteDef(data[1].Trim(), 0);
											this.CanSend[iCanCh, iFileNo].ID = GFuncs.HexStrToUInt32Def(data[2].Trim(), 0);
											this.CanSend[iCanCh, iFileNo].Dlc = GFuncs.ToByteDef(data[3].Trim(), 8);
											for (int i = 0; i < 8; i++) 
												this.CanSend[iCanCh, iFileNo].Data[i] = GFuncs.HexStrToByteDef(data[4 + i].Trim(), 0);
											this.CanSend[iCanCh, iFileNo].Interval = GFuncs.ToBoolDef(data[12].Trim(), false);
											this.CanSend[iCanCh, iFileNo].Time = GFuncs.ToUInt32Def(data[13].Trim(), 1000);
										}
									}
								}
								else if (2 == data.Length) {
									string sKey = data[0].Trim();
									string sData = data[1].Trim();
									if (sKey == "Can1SendType") {
										this.CanSendType[0] = int.Parse(sData);
									}
									else if (sKey == "Can2SendType") {
										this.CanSendType[1] = int.Parse(sData);
									}
									else if (sKey == "Can1RepeCount") {
										this.CanRepeCount[0] = int.Parse(sData);
									}
									else if (sKey == "Can2RepeCount") {
										this.CanRepeCount[1] = int.Parse(sData);
									}
								}
							}
							else if (iMode == 5) {
								// 15 fields, laid out like the CAN send row with SumType inserted
								// before Interval.
								if (15 <= data.Length) {
									if (int.TryParse(data[0].Trim(), out iFileNo)) {
										if (1 <= iFileNo && iFileNo <= 20) {
											iFileNo = iFileNo - 1;
											this.LinSend[iFileNo].Enable = GFuncs.ToBoolDef(data[1].Trim(), false);
											this.LinSend[iFileNo].ID = GFuncs.HexStrToByteDef(data[2].Trim(), 0);
											this.LinSend[iFileNo].Dlc = GFuncs.ToByteDef(data[3].Trim(), 8);
											for (int i = 0; i < 8; i++) this.LinSend[iFileNo].Data[i] = GFuncs.HexStrToByteDef(data[4 + i].Trim(), 0);
											this.LinSend[iFileNo].SumType = GFuncs.ToByteDef(data[12].Trim(), 0);
											this.LinSend[iFileNo].Interval = GFuncs.ToBoolDef(data[13].Trim(), false);
											this.LinSend[iFileNo].Time = GFuncs.ToUInt32Def(data[14].Trim(), 1000);
										}
									}
								}
								else if (2 == data.Length) {
									string sKey = data[0].Trim();
									string sData = data[1].Trim();
									if (sKey == "LinSendMode") {
										this.LinSendMode = int.Parse(sData);
									}
									else if (sKey == "LinSendType") {
										this.LinSendType = int.Parse(sData);
									}
									else if (sKey == "LinRepeCount") {
										this.LinRepeCount = int.Parse(sData);
									}
								}
							}
							else if (iMode == 6) {
								if (data.Length == 2) {
									string strType = data[0].Trim();
									string strData = data[1].Trim();
									if (strType == "Terminator") {
										this.CanConfig[iCanCh].Terminator = Boolean.Parse(strData);
									}
									else if (strType == "Mode") {
										// The integer written by SaveToFile is cast straight back
										// to the enum type.
										this.CanConfig[iCanCh].Mode = (CAN_MODE)int.Parse(strData);
									}
									else if (strType == "BaudRate") {
										this.CanConfig[iCanCh].BaudRate = (CAN_RATE)int.Parse(strData);
									}
									else if (strType == "SampPoint") {
										this.CanConfig[iCanCh].SampPoint = (CAN_SP)int.Parse(strData);
									}
								}
							}
							else if (iMode == 7) {
								if (data.Length == 2) {
									string strType = data[0].Trim();
									string strData = data[1].Trim();
									if (strType == "BaudRate") {
										this.LinConfig.BaudRate = (LIN_RATE)int.Parse(strData);
									}
									else if (strType == "PullUpp") {
										this.LinConfig.PullUpp = Boolean.Parse(strData);
									}
								}
							}
							else if (iMode == 8) {
								if (data.Length == 2) {
									string strType = data[0].Trim();
									string strData = data[1].Trim();
									if (strType == "Mode") {
										this.Mode = int.Parse(strData);
									}
								}
							}
							else if (iMode == 9) {
								// Exactly 5 fields are expected: Ch, BoxNo, signal name, Value and
								// Step. A row whose Ch or BoxNo is not an integer is skipped.
								if (data.Length == 5) {
									int iCh, iBox;
									if (int.TryParse(data[0].Trim(), out iCh) && int.TryParse(data[1].Trim(), out iBox)) {
										CAN_SIGNAL_VALUE csv = new CAN_SIGNAL_VALUE();
										csv.Ch = iCh;
										csv.BoxNo = iBox;
										csv.SignalName = data[2].Trim();
										// Rewriting through decimal normalises the text, for
										// example "1.50" becomes "1.50" in invariant form and
										// "abc" becomes "0".
										csv.Value = GFuncs.ToDecimalDef(data[3].Trim(), decimal.Zero).ToString(CultureInfo.InvariantCulture);
										csv.Step = GFuncs.ToDecimalDef(data[4].Trim(), decimal.One).ToString(CultureInfo.InvariantCulture);
										this.CanSignalValues.Add(csv);
									}
								}
							}
							else if (iMode == 10) {
								if (data.Length == 4) {
									int iBox;
									if (int.TryParse(data[0].Trim(), out iBox)) {
										LIN_SIGNAL_VALUE lsv = new LIN_SIGNAL_VALUE();
										lsv.BoxNo = iBox;
										lsv.SignalName = data[1].Trim();
										lsv.Value = GFuncs.ToDecimalDef(data[2].Trim(), decimal.Zero).ToString(CultureInfo.InvariantCulture);
										lsv.Step = GFuncs.ToDecimalDef(data[3].Trim(), decimal.One).ToString(CultureInfo.InvariantCulture);
										this.LinSignalValues.Add(lsv);
									}
								}
							}
						}
					}
					// FileName is set only after the whole file was read; Edited is still false
					// from Clear.
					this.FileName = sFile;
					return true;
				}
			}
			catch (Exception ex) {
				MessageBox.Show(Properties.Resources.MsgProjectFileLoadError + "\r\n" + ex.Message, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return false;
			}
		}

		/// <summary>
		/// Writes phys into the signal's bits of an 8-byte frame, leaving every other bit
		/// unchanged. The value is first clamped to the parsable Min/Max, then converted to raw by
		/// inverse scale and offset, then rounded, then clamped to the raw range of the bit field.
		/// </summary>
		public void SetPhyValue(byte[] frame, SIGNAL_INFO sigInfo, decimal phys) {
			// m is the BitSize-bit mask, e.g. 12 bits gives 0xFFF. BitSize 64 is handled
			// separately because C# keeps only the low six bits of a 64-bit shift count, so 1UL <<
			// 64 would be 1 and the mask would become 0.
			ulong m = sigInfo.BitSize == 64 ? ulong.MaxValue : (1UL << sigInfo.BitSize) - 1;
			int sa = 0;
			if (sigInfo.Endian == 0) {
				// For big-endian signals (Endian 0), StartBit names the signal's top bit in
				// byte*8+bit numbering, and sa is the position of its lowest bit in the reversed
				// 64-bit word. Example: StartBit 7, BitSize 16 gives sa = 64-0-0-16 = 48, covering
				// byte 0 (high) and byte 1 (low).
				sa = 64 - (sigInfo.StartBit / 8) * 8 - (7 - (sigInfo.StartBit % 8)) - sigInfo.BitSize;
			}
			decimal dcMinV, dcMaxV;
			// Min and Max clamp only when their text parses; an unparsable or empty limit leaves
			// that side open.
			if (GFuncs.TryParseDecimal(sigInfo.Min, out dcMinV)) {
				if (phys < dcMinV) phys = dcMinV;
			}
			if (GFuncs.TryParseDecimal(sigInfo.Max, out dcMaxV)) {
				if (phys > dcMaxV) phys = dcMaxV;
			}
			// A NaN scale becomes 1 and a NaN offset 0; infinities saturate to the decimal limits.
			decimal dcScale = ToDecimalSaturating(sigInfo.Scale, decimal.One);
			decimal dcOffset = ToDecimalSaturating(sigInfo.Offset, decimal.Zero);
			// raw = (phys - offset) / scale with saturation. Example: phys 25.3, scale 0.5, offset
			// -40 gives (25.3+40)/0.5 = 130.6.
			decimal dcRaw = LinSatInv(phys, dcScale, dcOffset);
			ulong rawValue;
			if (sigInfo.Signed) {
				// Rounding is away from zero, so 130.5 becomes 131 and -2.5 becomes -3.
				decimal dcRound = Math.Round(dcRaw, MidpointRounding.AwayFromZero);
				if (sigInfo.BitSize == 64) {
					// 64bit符号付きはlongの範囲に飽和
					if (dcRound < long.MinValue) dcRound = long.MinValue;
					if (dcRound > long.MaxValue) dcRound = long.MaxValue;
					long raw64 = (long)dcRound;
					rawValue = (ulong)raw64;
				}
				else {
					// The two's-complement range of the field, e.g. -128..127 for 8 bits.
					long signMax = (1L << (sigInfo.BitSize - 1)) - 1;
					long signMin = -(1L << (sigInfo.BitSize - 1));
					if (dcRound > signMax) dcRound = signMax;
					if (dcRound < signMin) dcRound = signMin;
					long raw64 = (long)dcRound;
					// The long's two's-complement bits are cut down to the field width: -1 in 8
					// bits becomes 0xFF.
					rawValue = (ulong)raw64 & m;
				}
			}
			else {
				decimal dcRound = Math.Round(dcRaw, MidpointRounding.AwayFromZero);
				// Negative results become 0 and results above the field's maximum become that
				// maximum, e.g. 300 in 8 bits becomes 255.
				if (dcRound < 0m) dcRound = 0m;
				decimal unsigMax = sigInfo.BitSize == 64 ? ulong.MaxValue : m;
				if (dcRound > unsigMax) dcRound = unsigMax;
				rawValue = (ulong)dcRound;
			}
			// Only the first 8 bytes of frame are read and written back; a shorter frame makes
			// BlockCopy throw ArgumentException.
			byte[] data = new byte[8];
			Buffer.BlockCopy(frame, 0, data, 0, 8);
			bool bLittle = sigInfo.Endian == 1;
			// BitConverter follows the machine byte order. On a little-endian machine, reversing
			// makes frame byte 0 the most significant byte of wk, which is the layout the sa
			// formula expects.
			if (!bLittle) Array.Reverse(data);
			ulong wk = BitConverter.ToUInt64(data, 0);
			int shift = bLittle ? sigInfo.StartBit : sa;
			ulong mask = m << shift;
			// Clearing the field's bits before OR-ing in the new value keeps the neighbouring
			// signals' bits, and masking rawValue again stops it spilling outside the field.
			wk &= ~mask;
			wk |= (rawValue << shift) & mask;
			byte[] wkData = BitConverter.GetBytes(wk);
			// Reversing again restores frame byte order before the result is copied back.
			if (!bLittle) Array.Reverse(wkData);
			Buffer.BlockCopy(wkData, 0, frame, 0, 8);
		}

		/// <summary>
		/// Returns in dcMin and dcMax the physical range the raw field can express, narrowed by any
		/// parsable Min/Max text. The incoming values of dcMin and dcMax are not read. Example:
		/// unsigned 8 bits, scale 0.5, offset -40 gives -40..87.5, and a Min of "0" then gives
		/// 0..87.5.
		/// </summary>
		public void GetValueRange(SIGNAL_INFO sigInfo, ref decimal dcMin, ref decimal dcMax) {

			decimal dcScale = ToDecimalSaturating(sigInfo.Scale, decimal.One);
			decimal dcOffset = ToDecimalSaturating(sigInfo.Offset, decimal.Zero);
			decimal dcSigMin, dcSigMax;
			if (sigInfo.Signed) {
				long signMax, signMin;
				if (sigInfo.BitSize == 64) {
					signMax = long.MaxValue;
					signMin = long.MinValue;
				}
				else {
					long ll = 1L << (sigInfo.BitSize - 1);
					signMax = ll - 1;
					signMin = -ll;
				}
				// The raw limits pass through LinSat, so a scale that would overflow decimal
				// yields a saturated bound instead of throwing. Example: signed 8 bits, scale 0.5
				// gives -64 and 63.5.
				dcSigMin = LinSat((decimal)signMin, dcScale, dcOffset);
				dcSigMax = LinSat((decimal)signMax, dcScale, dcOffset);
			}
			else {
				ulong ul = sigInfo.BitSize == 64 ? ulong.MaxValue : (1UL << sigInfo.BitSize) - 1;
				dcSigMin = LinSat(decimal.Zero, dcScale, dcOffset);
				dcSigMax = LinSat((decimal)ul, dcScale, dcOffset);
			}
			// A negative scale reverses the order: unsigned 8 bits with scale -1 maps raw 0..255
			// to 0 and -255, which yields -255..0.
			decimal dcTmpMin = dcSigMin < dcSigMax ? dcSigMin : dcSigMax;
			decimal dcTmpMax = dcSigMin > dcSigMax ? dcSigMin : dcSigMax;
			decimal tmp;
			// Min and Max can only narrow the range; a Min below the raw-derived minimum, or a Max
			// above the raw-derived maximum, is ignored.
			if (!string.IsNullOrWhiteSpace(sigInfo.Min) && GFuncs.TryParseDecimal(sigInfo.Min, out tmp)) {
				if (tmp > dcTmpMin) dcTmpMin = tmp;
			}
			if (!string.IsNullOrWhiteSpace(sigInfo.Max) && GFuncs.TryParseDecimal(sigInfo.Max, out tmp)) {
				if (tmp < dcTmpMax) dcTmpMax = tmp;
			}
			// If the limits cross, the range collapses onto the maximum. Example: range 0..100
			// with Min "150" gives 150 > 100, so both become 100.
			if (dcTmpMin > dcTmpMax) dcTmpMin = dcTmpMax;
			dcMin = dcTmpMin;
			dcMax = dcTmpMax;
		}
	}
}

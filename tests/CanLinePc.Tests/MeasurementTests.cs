/*
 * Drives the main window end to end: a project is saved to a temporary file and loaded through
 * frmMain's private LoadProjectFile, measurement is started and stopped by clicking toolbar items,
 * and frames are injected through the collector's clCanSend. Results are read back from private
 * fields, labels and the files measurement or saving leaves on disk. MainUi holds the shared
 * steps: Pump keeps the message loop running while a test waits for the window to catch up, and
 * WithBoxesClosed answers the modal boxes a click opens so that the click returns. Every test that
 * opens a window closes it in finally through MainUi.Close, which stops a measurement still
 * running first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CanLinePc.Tests
{
    /// <summary>
    /// Drives frmMain as Program.Main builds it; private members through reflection.
    /// </summary>
    internal static class MainUi
    {
        /// <summary>
        /// Private instance members, used both for frmMain's LoadProjectFile and for the Mono
        /// dialog fields read below.
        /// </summary>
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string name) { return MainWindowTests.Field<T>(o, name); }

        /// <summary>
        /// The button argument is the name of the form's private field, such as "tsbStart", not the
        /// item's text.
        /// </summary>
        public static void Click(frmMain f, string button)
        {
            MainWindowTests.Idle(f);
            Get<ToolStripItem>(f, button).PerformClick();
        }

        /// <summary>
        /// Polls done about every 5 ms, processing window messages in between, until it holds or ms
        /// milliseconds pass; the result is done's final value so callers can assert on it. Pump(()
        /// =&gt; false, 150) serves as a 150 ms wait that still lets the window update.
        /// </summary>
        public static bool Pump(Func<bool> done, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(5); }
            return done();
        }

        public static CanLineProj Project(string logDir)
        {
            // CAN1 0x100: Speed = bytes 0-1 (Intel) * 0.5 - 10 km/h.
            CanLineProj p = new CanLineProj();
            p.Signals[0].Add(new CanLineProj.SIGNAL_INFO { Name = "Speed", ID = 0x100, StartBit = 0, BitSize = 16, Endian = 1, Scale = 0.5, Offset = -10, Unit = "km/h", Min = "", Max = "", Comment = "" });
            p.LogInfo[0].Log = true;
            p.LogInfo[0].LogDir = logDir;
            // CH 0 with the name ties this log entry to the Speed signal added to Signals[0]
            // above.
            p.LogInfo[0].Signal.Add(new CanLineProj.LOG_SIGNAL { CH = 0, Name = "Speed" });
            return p;
        }

        public static frmMain Open(CanLineProj prj)
        {
            // The GUID gives each call its own file, so tests never share or overwrite one
            // another's project file.
            string file = Path.Combine(Path.GetTempPath(), "ml_" + Guid.NewGuid().ToString("N") + CanLineProj.EXTENSION);
            prj.SaveToFile(file);
            frmMain f = new frmMain();
            f.Show();
            MainWindowTests.Idle(f);
            // LoadProjectFile is invoked synchronously, so the file is no longer needed and is
            // deleted right after.
            f.GetType().GetMethod("LoadProjectFile", NP).Invoke(f, new object[] { file });
            File.Delete(file);
            return f;
        }

        public static void Close(frmMain f)
        {
            // A failed test may leave it running, and closing would then ask first.
            if (Get<Thread>(f, "FThread") != null) Click(f, "tsbStop");
            MainWindowTests.CloseMain(f);
        }

        /// <summary>
        /// Builds an 8-byte frame on channel 0 with only D0 and D1 set; the rest of Data is left as
        /// constructed. The assert fails the test if the collector refuses the frame.
        /// </summary>
        public static void Send(frmMain f, byte d0, byte d1, uint id = 0x100)
        {
            CAN_SEND cs = new CAN_SEND { ChNo = 0, ID = id, Dlc = 8 };
            cs.Data[0] = d0;
            cs.Data[1] = d1;
            Assert.True(f.FClctr.clCanSend(cs));
        }

        /// <summary>
        /// Runs act while a timer answers each modal box it opens, once: a file dialog with file,
        /// a message box with Yes, another form with answer when given, else by closing it.
        /// Returns their texts (a form's type name when it has none).
        /// </summary>
        public static List<string> WithBoxesClosed(Action act, string file = null, Action<Form> answer = null)
        {
            // Mono's file dialog opens in the folder it used last (kept in ~/.mono/mwf_config); one
            // that is gone would show an error box first.
            if (file != null) typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("RemoveClassValue", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { "FileDialog", "LastFolder" });
            // Texts are kept in the order their boxes are first seen.
            List<string> texts = new List<string>();
            // A box stays open across several ticks, so seen makes sure each one is recorded and
            // answered only once.
            List<Form> seen = new List<Form>();
            // Counts 100 ms ticks; 200 ticks are the 20 s limit checked below.
            int ticks = 0;
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    // After 20 s every box is closed, so an answer that does not end its box fails
                    // the test instead of hanging it.
                    bool late = ++ticks > 200;
                    // ToList takes a snapshot because closing a form during the loop would change
                    // OpenForms while it is enumerated.
                    foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Once late, every modal form is closed on each tick, including those
                        // already answered.
                        if (m.Modal && late) m.Close();
                        if (!m.Modal || seen.Contains(m)) continue;
                        seen.Add(m);
                        // A form with a private msgbox_text field is taken as a message box and
                        // its text is recorded; any other form is recorded by type name.
                        FieldInfo fi = m.GetType().GetField("msgbox_text", NP);
                        texts.Add(fi != null ? (string)fi.GetValue(m) : m.GetType().Name);
                        // Mono's timer does not tick while its handler runs, so whatever may open
                        // another box runs after it.
                        FieldInfo owner = m.GetType().GetField("owner", NP);
                        if (owner != null) m.BeginInvoke((Action)(() =>
                        {
                            FileDialog d = (FileDialog)owner.GetValue(m);
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", NP).GetValue(d)).Text = file;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", NP).GetValue(d)).PerformClick();
                        }));
                        else if (fi != null) m.DialogResult = DialogResult.Yes;
                        else if (answer != null) m.BeginInvoke(answer, m);
                        else m.Close();
                    }
                };
                t.Start();
                // act runs on this thread; a modal box it opens runs its own message loop, and the
                // timer ticks inside that loop. The timer is disposed when act returns.
                act();
            }
            return texts;
        }
    }

    public class MeasurementTests
    {
        [Fact]
        public void MeasurementWritesSignalLogAtStop()
        {
            // A fresh directory per run, so the single-file check below cannot match logs from
            // another test.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ml_" + Guid.NewGuid().ToString("N"))).FullName;
            CanLineProj prj = MainUi.Project(dir);
            // A unit containing a comma forces the header cell to be quoted, as the first assert
            // on the file expects.
            prj.Signals[0][0].Unit = "km/h, GPS";
            frmMain f = MainUi.Open(prj);
            try
            {
                MainUi.Click(f, "tsbStart");
                // A non-null FThread shows the measurement thread was started.
                Assert.NotNull(MainUi.Get<Thread>(f, "FThread"));
                // 0x1234 = 4660 -> 4660 * 0.5 - 10 = 2320 km/h; the row at 100 ms holds the 2nd frame.
                MainUi.Send(f, 0x10, 0x00);
                MainUi.Pump(() => false, 150);
                MainUi.Send(f, 0x34, 0x12);
                Label cnt = MainUi.Get<Label>(f, "lblMsgCnt");
                // Each sent frame is counted twice, once as TX on CAN1 and once as RX on CAN2, so
                // two sends give 4.
                Assert.True(MainUi.Pump(() => cnt.Text == "4"));
                MainUi.Click(f, "tsbStop");
                // The log is written at stop; waiting for the re-enabled menu and exactly one
                // SignalLog file confirms that stop has finished.
                Assert.True(MainUi.Pump(() => MainUi.Get<MenuStrip>(f, "menuStrip1").Enabled && Directory.GetFiles(dir, "SignalLog_*.csv").Length == 1));
                string[] lines = File.ReadAllLines(Directory.GetFiles(dir, "SignalLog_*.csv")[0]);
                Assert.Equal("Time[ms],\"Speed[km/h, GPS]\"", lines[0]);
                Assert.Equal("0,2320", lines[1]);
            }
            finally
            {
                MainUi.Close(f);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FilterReachesAdapterAtStart()
        {
            CanLineProj prj = new CanLineProj();
            // Index [1, 0] is the first filter entry of CAN2, passing IDs 0x100 to 0x1FF, given as
            // hex strings.
            prj.FilterInfo[1, 0] = new CanLineProj.FILTER_INFO { Enable = true, FromID = "100", ToID = "1FF" };
            frmMain f = MainUi.Open(prj);
            try
            {
                // The status bar already shows the filter once the project is loaded, before
                // measurement starts.
                Assert.Equal("Filter On", MainUi.Get<ToolStripStatusLabel>(f, "sslCan2Filter").Text);
                MainUi.Click(f, "tsbStart");
                // 0x300 lies outside the filtered range, 0x100 inside it.
                MainUi.Send(f, 0, 0, 0x300);
                MainUi.Send(f, 0, 0);
                Label cnt = MainUi.Get<Label>(f, "lblMsgCnt");
                // Two TX on CAN1 plus the one RX CAN2 lets through gives 3.
                Assert.True(MainUi.Pump(() => cnt.Text == "3"));
                MainUi.Click(f, "tsbStop");
                // CAN1 sent both; CAN2 (key bit 0x40000000) received only the one in its range.
                Assert.Equal(new uint[] { 0x100, 0x300, 0x40000100 }, MainUi.Get<Dictionary<uint, HCL_MSG>>(f, "FdicMsg").Keys.OrderBy(k => k));
            }
            finally
            {
                MainUi.Close(f);
            }
        }

        [Fact]
        public void MessageViewsSaveTheirFrames()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ml_" + Guid.NewGuid().ToString("N"))).FullName;
            // Both views shown, whatever an earlier window left in the settings.
            SystemSetting.SysData.MsgWindow1 = SystemSetting.SysData.MsgWindow2 = true;
            frmMain f = MainUi.Open(new CanLineProj());
            try
            {
                MainUi.Click(f, "tsbStart");
                MainUi.Send(f, 0x34, 0x12);
                Label cnt = MainUi.Get<Label>(f, "lblMsgCnt");
                // One send gives one TX and one RX, hence 2.
                Assert.True(MainUi.Pump(() => cnt.Text == "2"));
                MainUi.Click(f, "tsbStop");
                MainWindowTests.Idle(f);
                string log1 = Path.Combine(dir, "log1.txt"), log2 = Path.Combine(dir, "log2.txt");
                // The file dialog is answered with log1; waiting for the enabled menu and the file
                // confirms the save has ended.
                MainUi.WithBoxesClosed(() =>
                {
                    MainUi.Get<Button>(f, "btnSave1").PerformClick();
                    Assert.True(MainUi.Pump(() => MainUi.Get<MenuStrip>(f, "menuStrip1").Enabled && File.Exists(log1)));
                }, log1);
                // Skip(1) drops the file dialog's entry, leaving only the message box that reports
                // log2 was created.
                Assert.Equal(new[] { String.Format(Properties.Resources.MsgFileCreated, log2) },
                    MainUi.WithBoxesClosed(MainUi.Get<Button>(f, "btnSave2").PerformClick, log2).Skip(1));
                foreach (string log in new[] { log1, log2 })
                {
                    string[] lines = File.ReadAllLines(log);
                    // Each file holds three lines: a first line, then the TX frame on CAN1 and the
                    // RX frame on CAN2 with the same bytes.
                    Assert.Equal(3, lines.Length);
                    Assert.EndsWith(" CAN1 TX      100  8  34 12 00 00 00 00 00 00", lines[1]);
                    Assert.EndsWith(" CAN2 RX      100  8  34 12 00 00 00 00 00 00", lines[2]);
                }
            }
            finally
            {
                MainUi.Close(f);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Four refused starts: an empty log folder, a missing one, a product ID set to open, and a
        /// firmware version set through the environment.
        /// </summary>
        [Theory]
        [InlineData("", null, null)]
        [InlineData("/nonexistent/ml", null, null)]
        [InlineData(null, "NOPE0001", null)]
        [InlineData(null, null, "1.0.9")]
        public void StartRefusedLeavesMeasurementStopped(string logDir, string productId, string firmware)
        {
            string dir = Path.GetTempPath();
            frmMain f = MainUi.Open(MainUi.Project(logDir ?? dir));
            // SysData is static and shared with other tests, so these values are reset in finally.
            SystemSetting.SysData.PidOpen = productId != null;
            SystemSetting.SysData.ProductID = productId ?? "";
            Environment.SetEnvironmentVariable("CANLINE_SIM_FIRMWARE", firmware);
            try
            {
                List<string> boxes = MainUi.WithBoxesClosed(() => MainUi.Click(f, "tsbStart"));
                // The chain is checked in this order: an empty folder first, then a given missing
                // folder, then a product ID; the firmware case expects frmErrorMsg, a form without
                // msgbox_text and so recorded by type name.
                string expected = logDir == "" ? Properties.Resources.MsgLogFolderNotSpecified
                    : logDir != null ? Properties.Resources.MsgLogFolderNotFound
                    : productId != null ? String.Format(Properties.Resources.MsgUsbDriverOpenError, productId)
                    : "frmErrorMsg";
                Assert.Equal(new List<string> { expected }, boxes);
                // A refused start must leave no measurement thread and the collector not alive.
                Assert.Null(MainUi.Get<Thread>(f, "FThread"));
                Assert.False(f.FClctr.IsAlive);
            }
            finally
            {
                SystemSetting.SysData.PidOpen = false;
                SystemSetting.SysData.ProductID = "";
                Environment.SetEnvironmentVariable("CANLINE_SIM_FIRMWARE", null);
                MainUi.Close(f);
            }
        }
    }
}

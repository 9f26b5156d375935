/*
 * Tests the CAN and LIN send windows opened as MDI children of a main window, over a CanLineCtrl
 * the test opens itself. xUnit builds a new instance for each test, so every test gets its own
 * controller, project and main window, and Dispose closes the controller when it was opened and
 * then the main window. A test configures the project, opens a window on it, presses grid buttons
 * or Start, and reads the frames back from the controller's queue after a short sleep. No message
 * loop runs between steps, so grid clicks call the grid's protected OnCellContentClick, and the
 * end of a schedule is found by calling the window's private Application_Idle handler directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static CanLinePc.Tests.MainWindowTests;

namespace CanLinePc.Tests
{
    // The send windows opened as frmMain opens them, over the simulated adapter.
    public class SendWindowTests : IDisposable
    {
        /// <summary>
        /// Not readonly because the windows take the controller and the project by ref.
        /// </summary>
        private CanLineCtrl cl = new CanLineCtrl();
        private CanLineProj prj = new CanLineProj();
        private readonly frmMain main = MainWindowTests.OpenMain();

        public void Dispose()
        {
            // Some tests never open the controller, so it is closed only when alive.
            if (cl.IsAlive) cl.clClose();
            MainWindowTests.CloseMain(main);
        }

        private static void Call(object obj, string method, params object[] args)
        {
            obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, args);
        }

        // A click on a grid's button cell.
        private static void ClickCell(DataGridView g, int col, int row)
        {
            // Raises the same protected handler a real click on a button cell would raise.
            Call(g, "OnCellContentClick", new DataGridViewCellEventArgs(col, row));
        }

        private T Open<T>(T f) where T : Form
        {
            f.MdiParent = main;
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Sleeps so the sends can reach the queue, then drains MsgCount messages from it.
        /// </summary>
        private List<HCL_MSG> Collect(int ms)
        {
            Thread.Sleep(ms);
            var list = new List<HCL_MSG>();
            cl.clGetMessage(ref list, cl.MsgCount);
            return list;
        }

        // Runs the window's idle handler until Start is enabled again, as it is when the schedule has ended.
        private static void WaitStopped(Form f, Button start)
        {
            var sw = Stopwatch.StartNew();
            do
            {
                Thread.Sleep(10);
                Call(f, "Application_Idle", null, EventArgs.Empty);
            } while (!start.Enabled && sw.ElapsedMilliseconds < 3000);
            Assert.True(start.Enabled);
        }

        [Fact]
        public void CanWindowSendsOnceRunsScheduleToItsEndAndKeepsBoxesOnClose()
        {
            Assert.True(cl.clOpen());
            Assert.True(cl.SetCanConfig(new CAN_CONFIG { ChNo = 0, Mode = CAN_MODE.NORMAL }));
            Assert.True(cl.SetCanConfig(new CAN_CONFIG { ChNo = 1, Mode = CAN_MODE.NORMAL }));
            Assert.True(cl.clCanStart(3));
            prj.CanSend[0, 0].ID = 0x123;
            prj.CanSend[0, 0].Data = new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
            // Rows 0 and 1 both take part in the schedule at 10 ms.
            prj.CanSend[0, 0].Interval = prj.CanSend[0, 1].Interval = true;
            prj.CanSend[0, 0].Time = prj.CanSend[0, 1].Time = 10;
            prj.CanSendType[0] = 1;
            // With the schedule selected, a repeat count of 2 runs the two rows twice.
            prj.CanRepeCount[0] = 2;
            frmCanSend f = Open(new frmCanSend(ref cl, ref prj, main));
            DataGridView g = Field<DataGridView>(f, "dGrid1");

            ClickCell(g, frmCanSend.COLS.SEND, 0);
            var msgs = Collect(50);
            // The single send yields two messages, both with ID 0x123, and the second one carries
            // the row's data.
            Assert.Equal(new byte[] { 241, 243 }, msgs.Select(m => m.Type).ToArray());
            Assert.All(msgs, m => Assert.Equal(0x123u, m.CanMsg.Id));
            Assert.Equal(prj.CanSend[0, 0].Data, msgs[1].CanMsg.Data);

            Button start = Field<Button>(f, "btnStart1");
            start.PerformClick();
            // While the schedule runs, the row's button cell reads Update instead of Send.
            Assert.Equal("Update", g[frmCanSend.COLS.SEND, 0].Value);
            WaitStopped(f, start);
            // Two repeats of two rows give four frames in row order: row 0, row 1, row 0, row 1.
            Assert.Equal(new uint[] { 0x123, 0x7FF, 0x123, 0x7FF },
                Collect(50).Where(m => m.Type == 241).Select(m => m.CanMsg.Id).ToArray());
            Assert.Equal("Send", g[frmCanSend.COLS.SEND, 0].Value);

            // The ID is typed as hex, so "321" is stored as 0x321 once the window is closed.
            g[frmCanSend.COLS.ID, 1].Value = "321";
            f.Close();
            Assert.Equal(0x321u, prj.CanSend[0, 1].ID);
            Assert.True(prj.Edited);
        }

        [Fact]
        public void LinWindowSendsEnhancedOnceAndRunsScheduleToItsEnd()
        {
            Assert.True(cl.clOpen());
            Assert.True(cl.clLinStart());
            // SumType 1 on row 0 is expected to go out with the ENHANCED status checked below.
            prj.LinSend[0].SumType = 1;
            prj.LinSend[1].ID = 0x10;
            prj.LinSend[0].Interval = prj.LinSend[1].Interval = true;
            prj.LinSend[0].Time = prj.LinSend[1].Time = 10;
            prj.LinSendType = (int)LIN_SEND_TYPE.SCHEDULE;
            prj.LinRepeCount = 2;
            frmLinSend f = Open(new frmLinSend(ref cl, ref prj, main));
            DataGridView g = Field<DataGridView>(f, "dGrid");

            ClickCell(g, frmLinSend.COLS.SEND, 0);
            var msgs = Collect(50);
            // A single send of row 0 yields exactly one message, with type 247 and ID 0x3C.
            Assert.Single(msgs);
            Assert.Equal(247, msgs[0].Type);
            Assert.Equal(0x3C, msgs[0].LinMsg.Id);
            Assert.Equal((byte)CanLineCtrl.LIN_MODE.ENHANCED, msgs[0].LinMsg.Status);

            Button start = Field<Button>(f, "btnStart");
            start.PerformClick();
            Assert.Equal("Update", g[frmLinSend.COLS.SEND, 1].Value);
            WaitStopped(f, start);
            // As on the CAN side, two repeats of two rows give four frames alternating between
            // 0x3C and 0x10.
            Assert.Equal(new byte[] { 0x3C, 0x10, 0x3C, 0x10 }, Collect(50).Select(m => m.LinMsg.Id).ToArray());
            Assert.Equal("Send", g[frmLinSend.COLS.SEND, 1].Value);
            f.Close();
        }

        private static CanLineProj.SIGNAL_INFO Sig(string name, uint id, int start, int size, int endian, double scale, double offset)
        {
            return new CanLineProj.SIGNAL_INFO { Name = name, ID = id, StartBit = start, BitSize = size, Endian = endian,
                Scale = scale, Offset = offset, Unit = "", Min = "", Max = "", Comment = "" };
        }

        // Speed 100 km/h at 0.1 per bit is raw 1000 = 0x03E8, little endian from bit 16: D2 E8, D3 03.
        // Temp 25 with offset -40 is raw 65 = 0x41, big endian in D0. LIN Level 3.5 at 0.5 is raw 7 in bits 8-11.
        [Fact]
        public void SignalPagesWritePhysicalValuesIntoFramesAndDetailsFollowTheSelection()
        {
            prj.CanSend[0, 0].ID = 0x123;
            prj.Signals[0].Add(Sig("Speed", 0x123, 16, 16, 1, 0.1, 0));
            prj.Signals[0].Add(Sig("Temp", 0x123, 7, 8, 0, 1, -40));
            prj.Signals[(int)NW_TYPE.LIN].Add(Sig("Level", 0x3C, 8, 4, 1, 0.5, 0));
            frmCanSend f = Open(new frmCanSend(ref cl, ref prj, main));
            // Index 1 selects the signal page.
            Field<TabControl>(f, "tabControl2").SelectedIndex = 1;
            DataGridView sg = Field<DataGridView>(f, "dGrid3");
            sg[frmCanSend.COLS3.VALUE, 0].Value = "100";
            ClickCell(sg, frmCanSend.COLS3.UPDATE, 0);
            sg[frmCanSend.COLS3.VALUE, 1].Value = "25";
            ClickCell(sg, frmCanSend.COLS3.UPDATE, 1);
            DataGridView g = Field<DataGridView>(f, "dGrid1");
            Assert.Equal(new[] { "41", "00", "E8", "03" },
                Enumerable.Range(frmCanSend.COLS.D0, 4).Select(c => g[c, 0].Value.ToString()).ToArray());

            // Details are opened for row 0; moving the selection to row 1 afterwards should make
            // the open dialog follow and show Temp.
            sg.CurrentCell = sg[frmCanSend.COLS3.NAME, 0];
            Field<Button>(f, "btnSignalDetails").PerformClick();
            sg.CurrentCell = sg[frmCanSend.COLS3.NAME, 1];
            var details = (frmEditSignal)f.GetType().GetField("FfrmEditSignal", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
            Assert.Equal("Temp", details.SigName);
            f.Close();

            frmLinSend lf = Open(new frmLinSend(ref cl, ref prj, main));
            Field<TabControl>(lf, "tabControl1").SelectedIndex = 1;
            sg = Field<DataGridView>(lf, "dGrid2");
            sg[frmLinSend.COLS2.VALUE, 0].Value = "3.5";
            ClickCell(sg, frmLinSend.COLS2.UPDATE, 0);
            // Raw 7 in bits 8-11 fills the low nibble of D1, which reads "07".
            Assert.Equal("07", Field<DataGridView>(lf, "dGrid")[frmLinSend.COLS.D1, 0].Value);
            lf.Close();
        }

        // Values set on the signal page survive a close that did not open it; a typed value out of
        // range shows the range message, is clamped, and is kept when closed from that page.
        private void CheckSignalValue(Func<Form> open, string data, string tab, string grid, int valueCol, string max, Func<string> stored)
        {
            // First pass: only the frame grid is edited and the signal page is never opened, so
            // closing must leave the stored value as it was.
            string before = stored();
            Form f = open();
            Field<DataGridView>(f, data)[frmCanSend.COLS.D0, 0].Value = "01";
            f.Close();
            Assert.Equal(before, stored());
            f = open();
            Field<TabControl>(f, tab).SelectedIndex = 1;
            DataGridView sg = Field<DataGridView>(f, grid);
            sg.CurrentCell = sg[valueCol, 0];
            sg.BeginEdit(true);
            // 200 is above both maxima used here, so EndEdit raises the range message and the
            // value is clamped to max.
            sg.EditingControl.Text = "200";
            List<string> msgs = MainUi.WithBoxesClosed(() => sg.EndEdit());
            f.Close();
            Assert.Equal(new[] { string.Format(Properties.Resources.MsgAboveMaximum, max) }, msgs);
            Assert.Equal(max, stored());
        }

        [Fact]
        public void SignalValuesSurviveCloseAndTypedValuesAreRangeChecked()
        {
            CanLineProj.SIGNAL_INFO speed = Sig("Speed", 0x123, 16, 16, 1, 1, 0), level = Sig("Level", 0x3C, 8, 4, 1, 0.5, 0);
            speed.Max = "120";
            level.Max = "5";
            prj.CanSend[0, 0].ID = 0x123;
            prj.Signals[0].Add(speed);
            prj.Signals[(int)NW_TYPE.LIN].Add(level);
            prj.CanSignalValues.Add(new CanLineProj.CAN_SIGNAL_VALUE { SignalName = "Speed", Value = "110", Step = "10" });
            prj.LinSignalValues.Add(new CanLineProj.LIN_SIGNAL_VALUE { SignalName = "Level", Value = "3.5", Step = "0.5" });
            // The CAN Speed signal tops out at 120, the LIN Level at 5; each check reads the
            // project's stored value directly.
            CheckSignalValue(() => Open(new frmCanSend(ref cl, ref prj, main)), "dGrid1", "tabControl2", "dGrid3", frmCanSend.COLS3.VALUE, "120", () => prj.CanSignalValues[0].Value);
            CheckSignalValue(() => Open(new frmLinSend(ref cl, ref prj, main)), "dGrid", "tabControl1", "dGrid2", frmLinSend.COLS2.VALUE, "5", () => prj.LinSignalValues[0].Value);
        }
    }
}

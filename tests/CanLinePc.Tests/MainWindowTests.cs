/*
 * Provides the helpers the other test classes share for driving the main window, and tests the
 * window's start state, mode and view switching, UI culture and project file round trip. Field
 * reads any instance field by name, public or not, so tests reach controls and state that the
 * forms keep private. A test that shows the main window opens it with OpenMain and calls Idle
 * after actions before checking what the window shows. It ends with CloseMain in finally, so the
 * next test can open the message buffer file again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one UI and one message buffer file beside the test host, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CanLinePc.Tests
{
    public class MainWindowTests
    {
        internal static T Field<T>(object obj, string name)
        {
            // A missing name makes GetField return null, so GetValue throws
            // NullReferenceException; a field of another type throws InvalidCastException.
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        // Builds and shows the main window as Program.Main does and lets its Load and Idle run.
        internal static frmMain OpenMain()
        {
            frmMain main = new frmMain();
            main.Show();
            Idle(main);
            return main;
        }

        // Application.DoEvents does not raise Application.Idle under Mono, so the handler is run here.
        internal static void Idle(frmMain main)
        {
            // Several passes let messages posted by earlier handlers be handled too; the idle
            // handler then runs with a null sender.
            for (int i = 0; i < 5; i++) Application.DoEvents();
            main.GetType().GetMethod("Application_Idle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        // The window keeps MsgBuf.binary open for the life of the process; a test releases it for the next one.
        internal static void CloseMain(frmMain main)
        {
            Field<CanLineProj>(main, "FPrj").Edited = false;
            main.Close();
            Field<FileStream>(main, "FFileStmMsg").Dispose();
        }

        [Fact]
        public void MainWindowStartsWithNewProjectAndSwitchesModeAndViews()
        {
            frmMain main = OpenMain();
            try
            {
                // A new window shows the untitled project and starts in mode 0.
                Assert.EndsWith("- [New Project]", main.Text);
                Assert.Equal(0, main.Mode);

                Field<ToolStripMenuItem>(main, "tsmLin").PerformClick();
                Idle(main);
                Assert.Equal(1, main.Mode);
                // Switching to LIN sets mode 1, marks the project edited (shown by the asterisk in
                // the title) and relabels the mode button.
                Assert.EndsWith("- [New Project*]", main.Text);
                Assert.Equal("LIN Mode", Field<ToolStripSplitButton>(main, "tsbMode").Text);

                SplitContainer split = Field<SplitContainer>(main, "splitContainer1");
                // mnuMsgWindow1 toggles the split container's first panel and mnuMsgWindow2 hides
                // the message window panel; the second click on mnuMsgWindow1 shows that panel
                // again.
                Field<ToolStripMenuItem>(main, "mnuMsgWindow1").PerformClick();
                Assert.True(split.Panel1Collapsed);
                Field<ToolStripMenuItem>(main, "mnuMsgWindow2").PerformClick();
                Assert.False(Field<Panel>(main, "pnlMsgWindow").Visible);
                Field<ToolStripMenuItem>(main, "mnuMsgWindow1").PerformClick();
                Assert.False(split.Panel1Collapsed);
            }
            finally
            {
                CloseMain(main);
            }
        }

        [Theory]
        [InlineData("ja", "ファイル(&F)", "確認")]
        [InlineData("en", "&File", "Confirm")]
        public void MainWindowAndMessagesFollowUiCulture(string culture, string fileMenu, string confirm)
        {
            CultureInfo old = Thread.CurrentThread.CurrentUICulture;
            // Set before OpenMain because the form applies localized resources while it is built;
            // the resource property is read at call time with the thread's UI culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                frmMain main = OpenMain();
                try
                {
                    Assert.Equal(fileMenu, Field<ToolStripMenuItem>(main, "mnuFile").Text);
                    Assert.Equal(confirm, Properties.Resources.MsgConfirm);
                }
                finally
                {
                    CloseMain(main);
                }
            }
            finally
            {
                // Restored so later tests run in the culture they started with.
                Thread.CurrentThread.CurrentUICulture = old;
            }
        }

        [Fact]
        public void ProjectFileKeepsItsSettings()
        {
            CanLineProj prj = new CanLineProj();
            prj.Mode = 1;
            // The name, log directory and comment hold commas and quotes, so the round trip checks
            // that such text comes back unchanged.
            prj.Signals[1].Add(new CanLineProj.SIGNAL_INFO { Name = "Speed, front", IdType = 1, ID = 0x18FF1234, StartBit = 12, BitSize = 16, Signed = true, Endian = 1, Scale = 0.5, Offset = -10, Unit = "km/h", Min = "0", Max = "250", Comment = "wheel, \"left\"" });
            prj.GraphInfo[1, 2].Display = true;
            prj.GraphInfo[1, 2].Y_Max = 12.5;
            prj.GraphInfo[1, 2].Signal.Add(new CanLineProj.GRAPH_SIGNAL { CH = 2, Name = "Speed, front", Color = -65536 });
            prj.LogInfo[0].Log = true;
            prj.LogInfo[0].LogDir = "/tmp/logs, CAN";
            prj.LogInfo[0].Signal.Add(new CanLineProj.LOG_SIGNAL { CH = 1, Name = "Speed, front" });
            prj.FilterInfo[1, 3].Enable = true;
            prj.FilterInfo[1, 3].FromID = "100";
            prj.CanSend[1, 5].ID = 0x123;
            prj.CanSend[1, 5].Data[7] = 0x88;
            prj.CanConfig[1].BaudRate = CAN_RATE._125K;
            prj.CanConfig[1].Mode = CAN_MODE.SILENT;
            prj.LinConfig.BaudRate = LIN_RATE._9600;
            prj.LinSend[19].SumType = 1;
            // Saved to a fixed name in the temp folder with the project extension; a later run
            // overwrites it.
            string file = Path.Combine(Path.GetTempPath(), "MainWindowTests" + CanLineProj.EXTENSION);
            Assert.True(prj.SaveToFile(file));

            CanLineProj back = new CanLineProj();
            // A load error shows a message box; it is closed, so the test fails instead of waiting.
            bool loaded = false;
            MainUi.WithBoxesClosed(() => loaded = back.LoadFromFile(file));
            Assert.True(loaded);
            Assert.Equal(1, back.Mode);
            CanLineProj.SIGNAL_INFO sig = back.Signals[1][0];
            // Expected values are typed to match the fields, as with 0x18FF1234u and -10.0,
            // because boxed values of different types would not compare equal. A single array
            // comparison also reports all fields at once.
            Assert.Equal(new object[] { "Speed, front", 1, 0x18FF1234u, 12, 16, true, 1, 0.5, -10.0, "km/h", "0", "250", "wheel, \"left\"" },
                new object[] { sig.Name, sig.IdType, sig.ID, sig.StartBit, sig.BitSize, sig.Signed, sig.Endian, sig.Scale, sig.Offset, sig.Unit, sig.Min, sig.Max, sig.Comment });
            Assert.True(back.GraphInfo[1, 2].Display);
            Assert.Equal(12.5, back.GraphInfo[1, 2].Y_Max);
            Assert.Equal(-65536, back.GraphInfo[1, 2].Signal[0].Color);
            Assert.Equal("/tmp/logs, CAN", back.LogInfo[0].LogDir);
            Assert.Equal("Speed, front", back.LogInfo[0].Signal[0].Name);
            Assert.True(back.FilterInfo[1, 3].Enable);
            Assert.Equal("100", back.FilterInfo[1, 3].FromID);
            Assert.Equal(0x123u, back.CanSend[1, 5].ID);
            Assert.Equal(0x88, back.CanSend[1, 5].Data[7]);
            Assert.Equal(CAN_RATE._125K, back.CanConfig[1].BaudRate);
            Assert.Equal(CAN_MODE.SILENT, back.CanConfig[1].Mode);
            Assert.Equal(LIN_RATE._9600, back.LinConfig.BaudRate);
            Assert.Equal(1, back.LinSend[19].SumType);
        }
    }
}

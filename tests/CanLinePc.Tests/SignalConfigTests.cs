/*
 * Tests the signal configuration, single-signal edit and graph/log configuration dialogs, each
 * shown on its own without a main window. A dialog receives the project by ref, is driven by
 * setting grid cells and text boxes and pressing its buttons, and is disposed in finally, after
 * which the project is checked. Signals[0] and Signals[1] hold the CAN1 and CAN2 signals and
 * Signals[2] the LIN ones; Mode 0 edits the CAN grids and Mode 1 only the LIN grid. Boxes a click
 * opens are answered through MainUi.WithBoxesClosed, which also collects their texts for the
 * asserts.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static CanLinePc.Tests.MainWindowTests;

namespace CanLinePc.Tests
{
    public class SignalConfigTests
    {
        /// <summary>
        /// An 8-bit signal at bit 0 with scale 1; Endian and Offset keep their default values.
        /// </summary>
        static CanLineProj.SIGNAL_INFO Sig(string name, uint id)
        {
            return new CanLineProj.SIGNAL_INFO { Name = name, ID = id, StartBit = 0, BitSize = 8, Scale = 1, Unit = "", Min = "", Max = "", Comment = "" };
        }

        [Fact]
        public void SignalDialogAddsMovesAndSavesSignals()
        {
            CanLineProj prj = new CanLineProj();
            prj.Signals[0].Add(Sig("Old", 0x100));
            prj.Signals[2].Add(Sig("Lin", 0x10));
            frmSignalConfig frm = new frmSignalConfig(ref prj) { Mode = 0 };
            frm.Show();
            try
            {
                DataGridView g = Field<DataGridView>(frm, "dGrid1");
                // The ID column shows hex without a prefix, so 0x100 reads "100".
                Assert.Equal("100", g[3, 0].Value);
                Field<Button>(frm, "btnAdd1").PerformClick();
                g[1, 1].Value = "New";
                g[2, 1].Value = "EXT(29bit)";
                g[3, 1].Value = "FFFFFFFF";
                g[5, 1].Value = "16";
                g[6, 1].Value = true;
                g[7, 1].Value = "Little";
                g[8, 1].Value = "0.5";
                // With the 29-bit type chosen, the typed FFFFFFFF is cut to 1FFFFFFF.
                Assert.Equal("1FFFFFFF", g[3, 1].Value);
                Field<Button>(frm, "btnUpp1").PerformClick();
                Field<Button>(frm, "btnAdd1").PerformClick();
                Field<Button>(frm, "btnOK").PerformClick();
            }
            finally
            {
                frm.Dispose();
            }
            // The empty row added last is dropped; New moved above Old; LIN is untouched.
            Assert.Equal(new[] { "New", "Old" }, prj.Signals[0].ConvertAll(s => s.Name));
            CanLineProj.SIGNAL_INFO n = prj.Signals[0][0];
            // EXT(29bit) is stored as IdType 1 and "Little" as Endian 1.
            Assert.Equal(new object[] { 1, 0x1FFFFFFFu, 16, true, 1, 0.5 }, new object[] { n.IdType, n.ID, n.BitSize, n.Signed, n.Endian, n.Scale });
            Assert.Equal("Lin", prj.Signals[2][0].Name);
            Assert.True(prj.Edited);
        }

        [Fact]
        public void BitSizeIsCutOnlyWhenItDoesNotFitTheRowsEndian()
        {
            CanLineProj prj = new CanLineProj();
            prj.Signals[0].Add(Sig("A", 0x100));
            prj.Signals[0].Add(Sig("B", 0x101));
            frmSignalConfig frm = new frmSignalConfig(ref prj) { Mode = 0 };
            frm.Show();
            try
            {
                DataGridView g = Field<DataGridView>(frm, "dGrid1");
                // Column 5 holds the bit size, read as a string whatever the cell's value type.
                Func<int, string> size = row => Convert.ToString(g[5, row].Value);
                // Row B (Big) edited to Little 0/64, then moved up past the Big row A.
                g.CurrentCell = g[1, 1];
                // The edit dialog is answered by choosing endian index 1 (Little), start bit 0 and
                // 64 bits, then pressing its OK.
                MainUi.WithBoxesClosed(Field<Button>(frm, "btnEdit1").PerformClick, null, f =>
                {
                    Field<ComboBox>(f, "cmbEndian").SelectedIndex = 1;
                    Field<TextBox>(f, "txbStartBit").Text = "0";
                    Field<TextBox>(f, "txbBitSize").Text = "64";
                    Field<Button>(f, "btnOK").PerformClick();
                });
                // 64 bits from bit 0 fit in Little, so the size is kept.
                Assert.Equal("64", size(1));
                Field<Button>(frm, "btnUpp1").PerformClick();
                // Moving the row leaves both sizes as they were: B keeps 64 and A keeps 8.
                Assert.Equal(new[] { "64", "8" }, new[] { size(0), size(1) });
                // A start bit typed by the user still cuts the size: Little 60 leaves 4 bits.
                g[4, 0].Value = "60";
                Assert.Equal("4", size(0));
            }
            finally
            {
                frm.Dispose();
            }
        }

        [Fact]
        public void CsvExportOfCan1ImportsIntoCan2AndLinMasksIds()
        {
            CanLineProj prj = new CanLineProj();
            CanLineProj.SIGNAL_INFO s = Sig("Speed", 0x18FF0010);
            // The comment holds both a comma and quotes, so the CSV must quote and escape it to
            // come back unchanged.
            s.IdType = 1; s.StartBit = 12; s.BitSize = 12; s.Signed = true; s.Endian = 1; s.Scale = 0.25; s.Offset = -40; s.Unit = "km/h"; s.Min = "-40"; s.Max = "200"; s.Comment = "wheel, \"left\"";
            prj.Signals[0].Add(s);
            string file = Path.Combine(Path.GetTempPath(), "SignalConfigTests.csv");
            frmSignalConfig frm = new frmSignalConfig(ref prj) { Mode = 0 };
            frm.Show();
            try
            {
                MethodInfo export = typeof(frmSignalConfig).GetMethod("CsvExport", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo import = typeof(frmSignalConfig).GetMethod("CsvImport", BindingFlags.Instance | BindingFlags.NonPublic);
                // Both private methods return true on success; channel 0 is exported and the file
                // imported into channel 1.
                Assert.True((bool)export.Invoke(frm, new object[] { 0, file }));
                Assert.True((bool)import.Invoke(frm, new object[] { 1, file }));
                Field<Button>(frm, "btnOK").PerformClick();
            }
            finally
            {
                frm.Dispose();
                File.Delete(file);
            }
            CanLineProj.SIGNAL_INFO c = prj.Signals[1][0];
            // Every field of the imported CAN2 signal must match the exported CAN1 one.
            Assert.Equal(new object[] { "Speed", 1, 0x18FF0010u, 12, 12, true, 1, 0.25, -40.0, "km/h", "-40", "200", "wheel, \"left\"" },
                new object[] { c.Name, c.IdType, c.ID, c.StartBit, c.BitSize, c.Signed, c.Endian, c.Scale, c.Offset, c.Unit, c.Min, c.Max, c.Comment });

            // LIN mode edits only the LIN grid, whose ID is masked to 6 bits.
            frm = new frmSignalConfig(ref prj) { Mode = 1 };
            frm.Show();
            try
            {
                Field<Button>(frm, "btnAdd3").PerformClick();
                DataGridView g = Field<DataGridView>(frm, "dGrid3");
                g[1, 0].Value = "Lin";
                // FF masked to 6 bits becomes 0x3F.
                g[2, 0].Value = "FF";
                Field<Button>(frm, "btnOK").PerformClick();
            }
            finally
            {
                frm.Dispose();
            }
            Assert.Equal(0x3Fu, prj.Signals[2][0].ID);
            // CAN2 still holds only its imported signal, since LIN mode leaves the CAN grids
            // alone.
            Assert.Single(prj.Signals[1]);
        }

        [Fact]
        public void EditSignalChecksRangesBeforeKeepingValues()
        {
            frmEditSignal frm = new frmEditSignal { SigName = "A", ID = 0x123, BitSize = 8, BitScale = 1, Min = "", Max = "" };
            frm.Show();
            try
            {
                Assert.Equal("123", Field<TextBox>(frm, "txbID").Text);
                Button ok = Field<Button>(frm, "btnOK");
                // Sets one box to a bad value, presses OK, expects exactly that one message, then
                // puts the old text back so the next check starts from valid input.
                Action<string, string, string> check = (box, text, msg) =>
                {
                    TextBox t = Field<TextBox>(frm, box);
                    string keep = t.Text;
                    t.Text = text;
                    Assert.Equal(new[] { msg }, MainUi.WithBoxesClosed(ok.PerformClick));
                    t.Text = keep;
                };
                check("txbStartBit", "64", Properties.Resources.MsgRange0To63);
                check("txbBitSize", "65", Properties.Resources.MsgRange1To64);
                check("txbBitSize", "0", Properties.Resources.MsgRange1To64);
                check("txbScale", "x", Properties.Resources.MsgInvalidValue);
                check("txbMax", "1..", Properties.Resources.MsgInvalidValue);
                // After the rejected presses BitSize is still 8 and DialogResult stays None, so
                // the dialog was not closed.
                Assert.Equal(8, frm.BitSize);
                Assert.Equal(DialogResult.None, frm.DialogResult);

                Field<TextBox>(frm, "txbBitSize").Text = "64";
                Field<TextBox>(frm, "txbMin").Text = "-1.5";
                // 64 bits and a decimal minimum pass without any box, and the dialog closes with
                // OK.
                Assert.Empty(MainUi.WithBoxesClosed(ok.PerformClick));
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(new object[] { 64, "-1.5", 0x123u }, new object[] { frm.BitSize, frm.Min, frm.ID });
            }
            finally
            {
                frm.Dispose();
            }
        }

        [Fact]
        public void GraphDialogSavesGraphAndLogSettings()
        {
            CanLineProj prj = new CanLineProj();
            prj.Signals[0].Add(Sig("Speed", 0x100));
            prj.LogInfo[0].Signal.Add(new CanLineProj.LOG_SIGNAL { CH = 1, Name = "Rpm" });
            frmGraphConfig frm = new frmGraphConfig(ref prj) { Mode = 0 };
            frm.Show();
            try
            {
                TabControl tabs = Field<TabControl>(frm, "tabControl_LG");
                // The Speed row of the CAN1 signal grid is selected before btnLog is pressed on
                // two tabs; the asserts below expect Speed in the log list and in the second
                // graph, with the first graph empty.
                Field<DataGridView>(frm, "dGrid_S1").Rows[0].Selected = true;
                Field<Button>(frm, "btnLog").PerformClick();
                tabs.SelectedIndex = 2;
                Field<Button>(frm, "btnLog").PerformClick();
                Field<CheckBox>(frm, "chkDisplay2").Checked = true;
                Field<TextBox>(frm, "txbX_Rate2").Text = "200";
                Field<TextBox>(frm, "txbY_Min2").Text = "5";
                // A Y maximum of -5 below the minimum of 5 makes Save show the Y-range message and
                // leave the project unedited.
                Field<TextBox>(frm, "txbY_Max2").Text = "-5";
                Field<CheckBox>(frm, "chkLog").Checked = true;
                Field<TextBox>(frm, "txbLogDir").Text = Path.GetTempPath();
                Field<TextBox>(frm, "txbLogRate").Text = "50";

                Button save = Field<Button>(frm, "btnSave");
                Assert.Equal(new[] { Properties.Resources.MsgInvalidYRange }, MainUi.WithBoxesClosed(save.PerformClick));
                Assert.False(prj.Edited);
                Field<TextBox>(frm, "txbY_Max2").Text = "50";
                Assert.Empty(MainUi.WithBoxesClosed(save.PerformClick));
            }
            finally
            {
                frm.Dispose();
            }
            CanLineProj.GRAPH_INFO gi = prj.GraphInfo[0, 1];
            Assert.Equal(new object[] { true, 200, 5.0, 50.0, 0, "Speed" }, new object[] { gi.Display, gi.X_Rate, gi.Y_Min, gi.Y_Max, gi.Signal[0].CH, gi.Signal[0].Name });
            Assert.Empty(prj.GraphInfo[0, 0].Signal);
            CanLineProj.LOG_INFO li = prj.LogInfo[0];
            // The stored log folder is expected to be the temporary path as typed, trimmed.
            Assert.Equal(new object[] { true, 50, Path.GetTempPath().Trim() }, new object[] { li.Log, li.LogRate, li.LogDir });
            Assert.Equal(new[] { "Rpm", "Speed" }, li.Signal.ConvertAll(s => s.Name));
        }
    }
}

/*
 * Drives the filter, communication config, system and firmware update dialogs through their
 * controls, found by field name with reflection. Each test checks what reaches the project, the
 * saved system settings or the simulated adapter. The static row and file checks are called
 * directly with edge inputs. Tests that open the main window close it in finally, so the next test
 * can open it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CanLinePc.Tests.MainWindowTests;
using R = CanLinePc.Properties.Resources;

namespace CanLinePc.Tests
{
    public class DialogTests
    {
        [Fact]
        public void FilterOkStoresValidRange()
        {
            var prj = new CanLineProj();
            using (var frm = new frmCanFilter(ref prj))
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "dGrid2");
                // Row 0 of the second channel's grid: column 1 enables the row, 2 is the ID type,
                // and 3 and 4 are the from and to IDs in hex.
                grid[1, 0].Value = true;
                grid[2, 0].Value = "EXT(29bit)";
                grid[3, 0].Value = "100";
                grid[4, 0].Value = "1abcd";
                Field<Button>(frm, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            var fi = prj.FilterInfo[1, 0];
            Assert.True(fi.Enable && prj.Edited);
            Assert.Equal(1, fi.IdType);
            Assert.Equal("100", fi.FromID);
            // The lower-case entry comes back upper-case, so the dialog normalises hex text before
            // storing it.
            Assert.Equal("1ABCD", fi.ToID);
        }

        [Fact]
        public void FilterRowChecks()
        {
            // A row needs at least one ID, and each must be hex and within its ID type's range:
            // 7FF for type 0 and 1FFFFFFF for type 1, so 800 fails only as a standard ID. A from
            // ID above the to ID, as 200 to 100, is a range error, and null means the row is
            // valid.
            Assert.Equal(R.MsgEnterFromOrToId, frmCanFilter.CheckFilterRow(0, "", ""));
            Assert.Equal(R.MsgInvalidFromId, frmCanFilter.CheckFilterRow(0, "1G0", ""));
            Assert.Equal(R.MsgInvalidFromId, frmCanFilter.CheckFilterRow(0, "800", ""));
            Assert.Equal(R.MsgInvalidFromId, frmCanFilter.CheckFilterRow(1, "20000000", ""));
            Assert.Equal(R.MsgInvalidToId, frmCanFilter.CheckFilterRow(0, "", "800"));
            Assert.Equal(R.MsgInvalidIdRange, frmCanFilter.CheckFilterRow(0, "200", "100"));
            Assert.Null(frmCanFilter.CheckFilterRow(0, "", "7FF"));
            Assert.Null(frmCanFilter.CheckFilterRow(0, "7FF", ""));
            Assert.Null(frmCanFilter.CheckFilterRow(1, "800", "1FFFFFFF"));
        }

        [Fact]
        public void ComConfigReachesProject()
        {
            var prj = new CanLineProj();
            using (var frm = new frmComConfig(ref prj))
            {
                frm.Mode = 0;
                frm.Show();
                Field<CheckBox>(frm, "chkTerm2").Checked = true;
                // Index 1 of the mode list gives SILENT, index 0 of the baud rate list 125K, index
                // 1 of the sample point list 70 percent and index 1 of the LIN rate list 4800, as
                // the asserts below show.
                Field<ComboBox>(frm, "cmbMode2").SelectedIndex = 1;
                Field<ComboBox>(frm, "cmbBaudRate2").SelectedIndex = 0;
                Field<ComboBox>(frm, "cmbSampPoint2").SelectedIndex = 1;
                Field<ComboBox>(frm, "cmbLinRate").SelectedIndex = 1;
                Field<CheckBox>(frm, "chkPullUp").Checked = true;
                Field<Button>(frm, "btnOK").PerformClick();
            }
            Assert.True(prj.Edited);
            var can2 = prj.CanConfig[1];
            Assert.True(can2.Terminator);
            Assert.Equal(CAN_MODE.SILENT, can2.Mode);
            Assert.Equal(CAN_RATE._125K, can2.BaudRate);
            Assert.Equal(CAN_SP._70Per, can2.SampPoint);
            // CAN1 was left alone and keeps the default 500K.
            Assert.Equal(CAN_RATE._500K, prj.CanConfig[0].BaudRate);
            Assert.Equal(LIN_RATE._4800, prj.LinConfig.BaudRate);
            Assert.True(prj.LinConfig.PullUpp);
        }

        [Fact]
        public void SystemOkStoresProductIdAndLanguage()
        {
            frmMain f = OpenMain();
            try
            {
                // The returned list names each window or message box that appeared, in order. The
                // language message follows the form because the selection differs from the
                // language the dialog opened with.
                List<string> boxes = MainUi.WithBoxesClosed(() => MainUi.Click(f, "mnuSystem"), null, m =>
                {
                    Field<CheckBox>(m, "chkPidOpen").Checked = true;
                    Field<ComboBox>(m, "cmbProductID").Text = "CL1A0002";
                    Field<ComboBox>(m, "cmbLanguage").SelectedIndex = SystemSetting.LANG_ENGLISH;
                    Field<Button>(m, "btnOK").PerformClick();
                });
                Assert.Equal(new List<string> { "frmSystem", R.MsgLanguageChanged }, boxes);
                Idle(f);
                Assert.EndsWith(" - " + R.ProductIdLabel + "CL1A0002", f.Text);
                // What the next start reads.
                Assert.True(SystemSetting.LoadFromFile());
                var sys = SystemSetting.SysData;
                Assert.Equal(new object[] { true, "CL1A0002", SystemSetting.LANG_ENGLISH }, new object[] { sys.PidOpen, sys.ProductID, sys.Language });
            }
            finally
            {
                // Reset in finally so later tests in this process see the defaults again even if
                // an assertion failed.
                SystemSetting.SysData.PidOpen = false;
                SystemSetting.SysData.ProductID = "";
                SystemSetting.SysData.Language = SystemSetting.LANG_AUTO;
                CloseMain(f);
            }
        }

        [Fact]
        public void FirmwareUpdateSendsTheChosenFile()
        {
            // Two whole blocks and a short one.
            byte[] image = new byte[frmFirmUpdate.BLOCK_SIZE * 2 + 10];
            // A fixed seed gives the same content on every run.
            new Random(1).NextBytes(image);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            frmMain f = OpenMain();
            try
            {
                List<string> boxes = MainUi.WithBoxesClosed(() => MainUi.Click(f, "mnuFirmUpdate"), file, m =>
                {
                    Field<Button>(m, "btnFile").PerformClick();
                    Field<Button>(m, "btnUpdate").PerformClick();
                    m.Close();
                });
                // After the dialog and its file dialog: the confirmation, then the result.
                Assert.Equal(new[] { R.MsgConfirmFirmwareUpdate, R.MsgFirmwareUpdateComplete }, boxes.Skip(2));
                // The adapter accepts blocks only in order from 0 and keeps the joined data when
                // the update ends. Equality therefore shows that all three blocks, the 10-byte
                // tail included, arrived in order.
                Assert.Equal(image, FTD2XX_NET.SimAdapter.FirmwareImage);
            }
            finally
            {
                CloseMain(f);
                File.Delete(file);
            }
        }

        [Fact]
        public void FirmwareFileChecks()
        {
            string file = Path.GetTempFileName();
            Assert.Equal(R.MsgFirmwareFileNotSelected, frmFirmUpdate.CheckFirmFile(""));
            Assert.Equal(R.MsgFirmwareFileNotFound, frmFirmUpdate.CheckFirmFile(file + ".none"));
            // GetTempFileName creates the file empty, so it exists but fails the empty check; one
            // byte is enough to pass.
            Assert.Equal(R.MsgFirmwareFileEmpty, frmFirmUpdate.CheckFirmFile(file));
            File.WriteAllBytes(file, new byte[] { 1 });
            Assert.Null(frmFirmUpdate.CheckFirmFile(file));
            File.Delete(file);
        }
    }
}

/*
 * Lets the user pick a firmware image and flash it to the adapter through a shared CanLineCtrl.
 * Loading the form opens the adapter only to show its firmware and hardware versions, then closes
 * it again. An update checks the file, asks for confirmation and reads the whole image. It then
 * reopens the adapter and runs version read, update start, flash erase, the block writes and
 * update end in that order, stopping at the first failure. The adapter is closed and the buttons
 * re-enabled however the update ends.
 */
namespace CanLinePc
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmFirmUpdate : Form
    {
        #region Constants

        /// <summary>
        /// Bytes sent per clFlashWrite; the last block holds the rest of the file.
        /// </summary>
        public const int BLOCK_SIZE = 256;

        #endregion

        #region Fields

        /// <summary>
        /// Controller handed in by the caller; each use in this form opens it and closes it again
        /// while IsAlive is true.
        /// </summary>
        private CanLineCtrl FClctr;

        #endregion

        #region Methods

        public frmFirmUpdate(ref CanLineCtrl cl)
        {
            this.InitializeComponent();
            this.FClctr = cl;
        }

        /// <summary>
        /// The file checks done before anything is sent. Returns the message to show, or null
        /// when the file can be used.
        /// </summary>
        internal static string CheckFirmFile(string path)
        {
            // The checks run in this order, so a blank path reports not-selected before existence
            // is tested; a zero-length file is refused because it would give zero blocks to write.
            if (path == "") return Properties.Resources.MsgFirmwareFileNotSelected;
            if (File.Exists(path) == false) return Properties.Resources.MsgFirmwareFileNotFound;
            if (new FileInfo(path).Length == 0) return Properties.Resources.MsgFirmwareFileEmpty;
            return null;
        }

        private void ShowVersion(byte[] firm, byte[] hard)
        {
            // Each of the first three bytes prints in decimal, e.g. {1, 2, 10} shows "1.2.10";
            // both arrays need at least three entries.
            this.lblFirmVer.Text = String.Format("{0:d}.{1:d}.{2:d}", firm[0], firm[1], firm[2]);
            this.lblHardVer.Text = String.Format("{0:d}.{1:d}.{2:d}", hard[0], hard[1], hard[2]);
        }

        private void SetStatus(string msg)
        {
            this.lblStatus.Text = msg;
            // The update runs on the UI thread inside the click handler, so the label is repainted
            // at once rather than when the handler returns.
            this.lblStatus.Refresh();
        }

        private void ShowError(string msg)
        {
            this.SetStatus(msg);
            MessageBox.Show(msg, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private void frmFirmUpdate_Load(object sender, EventArgs e)
        {
            // The adapter is opened only to read its versions; the update opens it again.
            Byte[] firm = new Byte[3];
            Byte[] hard = new Byte[3];
            // ReadVersion runs only if the open succeeded; on any failure the labels keep "-". The
            // close is guarded by IsAlive, so a failed open is not closed.
            if ((this.FClctr.clOpen() == true) && (this.FClctr.ReadVersion(ref firm, ref hard) == true))
            {
                this.ShowVersion(firm, hard);
            }
            if (this.FClctr.IsAlive == true) this.FClctr.clClose();
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = new System.ComponentModel.ComponentResourceManager(typeof(frmFirmUpdate)).GetString("FileFilter");
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.txbFile.Text = dlg.FileName;
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped, so an entry of only spaces becomes "" and reports
            // not-selected.
            string sFile = this.txbFile.Text.Trim();
            string msg = CheckFirmFile(sFile);
            if (msg != null)
            {
                this.ShowError(msg);
                return;
            }
            // The default button is No, so pressing Enter alone does not start the update.
            if (MessageBox.Show(Properties.Resources.MsgConfirmFirmwareUpdate, Properties.Resources.MsgConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            // The image is read before the adapter is opened.
            byte[] image = File.ReadAllBytes(sFile);
            // Keeps the user from starting a second update, changing the file or closing the
            // dialog during the transfer; the finally block turns them back on.
            this.btnUpdate.Enabled = this.btnFile.Enabled = this.btnClose.Enabled = false;
            try
            {
                Byte[] firm = new Byte[3];
                Byte[] hard = new Byte[3];
                if ((this.FClctr.clOpen() == false) || (this.FClctr.ReadVersion(ref firm, ref hard) == false))
                {
                    this.ShowError(Properties.Resources.MsgVersionReadError);
                    return;
                }
                this.ShowVersion(firm, hard);
                if (this.FClctr.clFirmUpdateStart() == false)
                {
                    this.ShowError(Properties.Resources.MsgFirmwareUpdateStartError);
                    return;
                }
                this.SetStatus(Properties.Resources.MsgFlashErase);
                if (this.FClctr.clFlashErase() == false)
                {
                    this.ShowError(Properties.Resources.MsgFlashEraseError);
                    return;
                }
                this.SetStatus(Properties.Resources.MsgFlashWrite);
                // Rounds up: a 600-byte image gives (600 + 255) / 256 = 3 blocks.
                int blocks = (image.Length + BLOCK_SIZE - 1) / BLOCK_SIZE;
                this.progressBar1.Maximum = blocks;
                this.progressBar1.Value = 0;
                for (int i = 0; i < blocks; i++)
                {
                    // Only the last block can be short: for 600 bytes, block 2 holds 600 - 512 =
                    // 88 bytes.
                    byte[] data = new byte[Math.Min(BLOCK_SIZE, image.Length - i * BLOCK_SIZE)];
                    Buffer.BlockCopy(image, i * BLOCK_SIZE, data, 0, data.Length);
                    // The block index, not a byte offset, is passed with the data.
                    if (this.FClctr.clFlashWrite(i, data) == false)
                    {
                        this.ShowError(Properties.Resources.MsgFirmwareTransferError);
                        return;
                    }
                    this.progressBar1.Value = i + 1;
                    this.progressBar1.Refresh();
                }
                this.SetStatus(Properties.Resources.MsgFirmwareUpdateFinishing);
                if (this.FClctr.clFirmUpdateEnd() == false)
                {
                    this.ShowError(Properties.Resources.MsgFirmwareUpdateEndError);
                    return;
                }
                this.SetStatus(Properties.Resources.MsgFirmwareUpdateComplete);
                MessageBox.Show(Properties.Resources.MsgFirmwareUpdateComplete, Properties.Resources.MsgInformation, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs on every return path, including each error exit, so the adapter is closed
                // after success or failure.
                if (this.FClctr.IsAlive == true) this.FClctr.clClose();
                this.btnUpdate.Enabled = this.btnFile.Enabled = this.btnClose.Enabled = true;
            }
        }

        #endregion
    }
}

namespace CanLinePc
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class frmFirmUpdate
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFirmUpdate));
            this.lblFirm = new System.Windows.Forms.Label();
            this.lblFirmVer = new System.Windows.Forms.Label();
            this.lblHard = new System.Windows.Forms.Label();
            this.lblHardVer = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.txbFile = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblFirm
            //
            this.lblFirm.AutoSize = true;
            this.lblFirm.Location = new System.Drawing.Point(12, 15);
            this.lblFirm.Name = "lblFirm";
            resources.ApplyResources(this.lblFirm, "lblFirm");
            //
            // lblFirmVer
            //
            this.lblFirmVer.AutoSize = true;
            this.lblFirmVer.Location = new System.Drawing.Point(130, 15);
            this.lblFirmVer.Name = "lblFirmVer";
            this.lblFirmVer.Text = "-";
            //
            // lblHard
            //
            this.lblHard.AutoSize = true;
            this.lblHard.Location = new System.Drawing.Point(12, 38);
            this.lblHard.Name = "lblHard";
            resources.ApplyResources(this.lblHard, "lblHard");
            //
            // lblHardVer
            //
            this.lblHardVer.AutoSize = true;
            this.lblHardVer.Location = new System.Drawing.Point(130, 38);
            this.lblHardVer.Name = "lblHardVer";
            this.lblHardVer.Text = "-";
            //
            // lblFile
            //
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(12, 68);
            this.lblFile.Name = "lblFile";
            resources.ApplyResources(this.lblFile, "lblFile");
            //
            // txbFile
            //
            this.txbFile.Location = new System.Drawing.Point(12, 88);
            this.txbFile.Name = "txbFile";
            this.txbFile.Size = new System.Drawing.Size(330, 20);
            this.txbFile.TabIndex = 0;
            //
            // btnFile
            //
            this.btnFile.Image = CanLinePc.Properties.Resources.OpenFile_16x;
            this.btnFile.Location = new System.Drawing.Point(348, 86);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(30, 24);
            this.btnFile.TabIndex = 1;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            //
            // progressBar1
            //
            this.progressBar1.Location = new System.Drawing.Point(12, 122);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(366, 20);
            //
            // lblStatus
            //
            this.lblStatus.Location = new System.Drawing.Point(12, 148);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(366, 20);
            //
            // btnUpdate
            //
            this.btnUpdate.Location = new System.Drawing.Point(212, 176);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 25);
            this.btnUpdate.TabIndex = 2;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            //
            // btnClose
            //
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(298, 176);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 3;
            resources.ApplyResources(this.btnClose, "btnClose");
            //
            // frmFirmUpdate
            //
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(390, 213);
            this.Controls.Add(this.lblFirm);
            this.Controls.Add(this.lblFirmVer);
            this.Controls.Add(this.lblHard);
            this.Controls.Add(this.lblHardVer);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txbFile);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFirmUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.frmFirmUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblFirm;
        private Label lblFirmVer;
        private Label lblHard;
        private Label lblHardVer;
        private Label lblFile;
        private TextBox txbFile;
        private Button btnFile;
        private ProgressBar progressBar1;
        private Label lblStatus;
        private Button btnUpdate;
        private Button btnClose;
    }
}

namespace CanLinePc
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class frmComConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComConfig));
            this.grpCan1 = new System.Windows.Forms.GroupBox();
            this.chkTerm1 = new System.Windows.Forms.CheckBox();
            this.lblMode1 = new System.Windows.Forms.Label();
            this.cmbMode1 = new System.Windows.Forms.ComboBox();
            this.lblBaudRate1 = new System.Windows.Forms.Label();
            this.cmbBaudRate1 = new System.Windows.Forms.ComboBox();
            this.lblSampPoint1 = new System.Windows.Forms.Label();
            this.cmbSampPoint1 = new System.Windows.Forms.ComboBox();
            this.grpCan2 = new System.Windows.Forms.GroupBox();
            this.chkTerm2 = new System.Windows.Forms.CheckBox();
            this.lblMode2 = new System.Windows.Forms.Label();
            this.cmbMode2 = new System.Windows.Forms.ComboBox();
            this.lblBaudRate2 = new System.Windows.Forms.Label();
            this.cmbBaudRate2 = new System.Windows.Forms.ComboBox();
            this.lblSampPoint2 = new System.Windows.Forms.Label();
            this.cmbSampPoint2 = new System.Windows.Forms.ComboBox();
            this.grpLin = new System.Windows.Forms.GroupBox();
            this.lblLinRate = new System.Windows.Forms.Label();
            this.cmbLinRate = new System.Windows.Forms.ComboBox();
            this.chkPullUp = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // grpCan1
            //
            this.grpCan1.Controls.Add(this.chkTerm1);
            this.grpCan1.Controls.Add(this.lblMode1);
            this.grpCan1.Controls.Add(this.cmbMode1);
            this.grpCan1.Controls.Add(this.lblBaudRate1);
            this.grpCan1.Controls.Add(this.cmbBaudRate1);
            this.grpCan1.Controls.Add(this.lblSampPoint1);
            this.grpCan1.Controls.Add(this.cmbSampPoint1);
            this.grpCan1.Location = new System.Drawing.Point(12, 12);
            this.grpCan1.Name = "grpCan1";
            this.grpCan1.Size = new System.Drawing.Size(200, 140);
            this.grpCan1.TabIndex = 0;
            this.grpCan1.TabStop = false;
            this.grpCan1.Text = "CAN1";
            //
            // chkTerm1
            //
            this.chkTerm1.AutoSize = true;
            this.chkTerm1.Location = new System.Drawing.Point(12, 22);
            this.chkTerm1.Name = "chkTerm1";
            this.chkTerm1.TabIndex = 0;
            resources.ApplyResources(this.chkTerm1, "chkTerm1");
            //
            // lblMode1
            //
            this.lblMode1.AutoSize = true;
            this.lblMode1.Location = new System.Drawing.Point(12, 52);
            this.lblMode1.Name = "lblMode1";
            resources.ApplyResources(this.lblMode1, "lblMode1");
            //
            // cmbMode1
            //
            this.cmbMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode1.Items.AddRange(new object[] { resources.GetString("cmbMode1.Items"), resources.GetString("cmbMode1.Items1") });
            this.cmbMode1.Location = new System.Drawing.Point(95, 49);
            this.cmbMode1.Name = "cmbMode1";
            this.cmbMode1.Size = new System.Drawing.Size(95, 21);
            this.cmbMode1.TabIndex = 1;
            //
            // lblBaudRate1
            //
            this.lblBaudRate1.AutoSize = true;
            this.lblBaudRate1.Location = new System.Drawing.Point(12, 80);
            this.lblBaudRate1.Name = "lblBaudRate1";
            resources.ApplyResources(this.lblBaudRate1, "lblBaudRate1");
            //
            // cmbBaudRate1
            //
            this.cmbBaudRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate1.Items.AddRange(new object[] { "125kbps", "250kbps", "500kbps", "1000kbps" });
            this.cmbBaudRate1.Location = new System.Drawing.Point(95, 77);
            this.cmbBaudRate1.Name = "cmbBaudRate1";
            this.cmbBaudRate1.Size = new System.Drawing.Size(95, 21);
            this.cmbBaudRate1.TabIndex = 2;
            //
            // lblSampPoint1
            //
            this.lblSampPoint1.AutoSize = true;
            this.lblSampPoint1.Location = new System.Drawing.Point(12, 108);
            this.lblSampPoint1.Name = "lblSampPoint1";
            resources.ApplyResources(this.lblSampPoint1, "lblSampPoint1");
            //
            // cmbSampPoint1
            //
            this.cmbSampPoint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampPoint1.Items.AddRange(new object[] { "60%", "70%", "80%" });
            this.cmbSampPoint1.Location = new System.Drawing.Point(95, 105);
            this.cmbSampPoint1.Name = "cmbSampPoint1";
            this.cmbSampPoint1.Size = new System.Drawing.Size(95, 21);
            this.cmbSampPoint1.TabIndex = 3;
            //
            // grpCan2
            //
            this.grpCan2.Controls.Add(this.chkTerm2);
            this.grpCan2.Controls.Add(this.lblMode2);
            this.grpCan2.Controls.Add(this.cmbMode2);
            this.grpCan2.Controls.Add(this.lblBaudRate2);
            this.grpCan2.Controls.Add(this.cmbBaudRate2);
            this.grpCan2.Controls.Add(this.lblSampPoint2);
            this.grpCan2.Controls.Add(this.cmbSampPoint2);
            this.grpCan2.Location = new System.Drawing.Point(220, 12);
            this.grpCan2.Name = "grpCan2";
            this.grpCan2.Size = new System.Drawing.Size(200, 140);
            this.grpCan2.TabIndex = 1;
            this.grpCan2.TabStop = false;
            this.grpCan2.Text = "CAN2";
            //
            // chkTerm2
            //
            this.chkTerm2.AutoSize = true;
            this.chkTerm2.Location = new System.Drawing.Point(12, 22);
            this.chkTerm2.Name = "chkTerm2";
            this.chkTerm2.TabIndex = 0;
            resources.ApplyResources(this.chkTerm2, "chkTerm2");
            //
            // lblMode2
            //
            this.lblMode2.AutoSize = true;
            this.lblMode2.Location = new System.Drawing.Point(12, 52);
            this.lblMode2.Name = "lblMode2";
            resources.ApplyResources(this.lblMode2, "lblMode2");
            //
            // cmbMode2
            //
            this.cmbMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode2.Items.AddRange(new object[] { resources.GetString("cmbMode2.Items"), resources.GetString("cmbMode2.Items1") });
            this.cmbMode2.Location = new System.Drawing.Point(95, 49);
            this.cmbMode2.Name = "cmbMode2";
            this.cmbMode2.Size = new System.Drawing.Size(95, 21);
            this.cmbMode2.TabIndex = 1;
            //
            // lblBaudRate2
            //
            this.lblBaudRate2.AutoSize = true;
            this.lblBaudRate2.Location = new System.Drawing.Point(12, 80);
            this.lblBaudRate2.Name = "lblBaudRate2";
            resources.ApplyResources(this.lblBaudRate2, "lblBaudRate2");
            //
            // cmbBaudRate2
            //
            this.cmbBaudRate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate2.Items.AddRange(new object[] { "125kbps", "250kbps", "500kbps", "1000kbps" });
            this.cmbBaudRate2.Location = new System.Drawing.Point(95, 77);
            this.cmbBaudRate2.Name = "cmbBaudRate2";
            this.cmbBaudRate2.Size = new System.Drawing.Size(95, 21);
            this.cmbBaudRate2.TabIndex = 2;
            //
            // lblSampPoint2
            //
            this.lblSampPoint2.AutoSize = true;
            this.lblSampPoint2.Location = new System.Drawing.Point(12, 108);
            this.lblSampPoint2.Name = "lblSampPoint2";
            resources.ApplyResources(this.lblSampPoint2, "lblSampPoint2");
            //
            // cmbSampPoint2
            //
            this.cmbSampPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampPoint2.Items.AddRange(new object[] { "60%", "70%", "80%" });
            this.cmbSampPoint2.Location = new System.Drawing.Point(95, 105);
            this.cmbSampPoint2.Name = "cmbSampPoint2";
            this.cmbSampPoint2.Size = new System.Drawing.Size(95, 21);
            this.cmbSampPoint2.TabIndex = 3;
            //
            // grpLin
            //
            this.grpLin.Controls.Add(this.lblLinRate);
            this.grpLin.Controls.Add(this.cmbLinRate);
            this.grpLin.Controls.Add(this.chkPullUp);
            this.grpLin.Location = new System.Drawing.Point(12, 12);
            this.grpLin.Name = "grpLin";
            this.grpLin.Size = new System.Drawing.Size(200, 85);
            this.grpLin.TabIndex = 2;
            this.grpLin.TabStop = false;
            this.grpLin.Text = "LIN";
            //
            // lblLinRate
            //
            this.lblLinRate.AutoSize = true;
            this.lblLinRate.Location = new System.Drawing.Point(12, 25);
            this.lblLinRate.Name = "lblLinRate";
            resources.ApplyResources(this.lblLinRate, "lblLinRate");
            //
            // cmbLinRate
            //
            this.cmbLinRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinRate.Items.AddRange(new object[] { "2400bps", "4800bps", "9600bps", "19200bps" });
            this.cmbLinRate.Location = new System.Drawing.Point(95, 22);
            this.cmbLinRate.Name = "cmbLinRate";
            this.cmbLinRate.Size = new System.Drawing.Size(95, 21);
            this.cmbLinRate.TabIndex = 0;
            //
            // chkPullUp
            //
            this.chkPullUp.AutoSize = true;
            this.chkPullUp.Location = new System.Drawing.Point(12, 55);
            this.chkPullUp.Name = "chkPullUp";
            this.chkPullUp.TabIndex = 1;
            resources.ApplyResources(this.chkPullUp, "chkPullUp");
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(254, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(340, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 4;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            //
            // frmComConfig
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 199);
            this.Controls.Add(this.grpCan1);
            this.Controls.Add(this.grpCan2);
            this.Controls.Add(this.grpLin);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmComConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.frmComConfig_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox grpCan1;
        private CheckBox chkTerm1;
        private Label lblMode1;
        private ComboBox cmbMode1;
        private Label lblBaudRate1;
        private ComboBox cmbBaudRate1;
        private Label lblSampPoint1;
        private ComboBox cmbSampPoint1;
        private GroupBox grpCan2;
        private CheckBox chkTerm2;
        private Label lblMode2;
        private ComboBox cmbMode2;
        private Label lblBaudRate2;
        private ComboBox cmbBaudRate2;
        private Label lblSampPoint2;
        private ComboBox cmbSampPoint2;
        private GroupBox grpLin;
        private Label lblLinRate;
        private ComboBox cmbLinRate;
        private CheckBox chkPullUp;
        private Button btnOK;
        private Button btnCancel;
    }
}

namespace CanLinePc
{
    partial class frmEditSignal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditSignal));
            this.lblName = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblIdType = new System.Windows.Forms.Label();
            this.cmbIdType = new System.Windows.Forms.ComboBox();
            this.lblID = new System.Windows.Forms.Label();
            this.txbID = new System.Windows.Forms.TextBox();
            this.lblStartBit = new System.Windows.Forms.Label();
            this.txbStartBit = new System.Windows.Forms.TextBox();
            this.lblBitSize = new System.Windows.Forms.Label();
            this.txbBitSize = new System.Windows.Forms.TextBox();
            this.lblSigned = new System.Windows.Forms.Label();
            this.chkSigned = new System.Windows.Forms.CheckBox();
            this.lblEndian = new System.Windows.Forms.Label();
            this.cmbEndian = new System.Windows.Forms.ComboBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.txbScale = new System.Windows.Forms.TextBox();
            this.lblOffset = new System.Windows.Forms.Label();
            this.txbOffset = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txbUnit = new System.Windows.Forms.TextBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.txbMin = new System.Windows.Forms.TextBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.txbMax = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txbComment = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            resources.ApplyResources(this.lblName, "lblName");
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(100, 12);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(210, 20);
            this.txbName.TabIndex = 0;
            // 
            // lblIdType
            // 
            this.lblIdType.AutoSize = true;
            this.lblIdType.Location = new System.Drawing.Point(12, 43);
            this.lblIdType.Name = "lblIdType";
            resources.ApplyResources(this.lblIdType, "lblIdType");
            // 
            // cmbIdType
            // 
            this.cmbIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIdType.Items.AddRange(new object[] { "STD(11bit)", "EXT(29bit)" });
            this.cmbIdType.Location = new System.Drawing.Point(100, 40);
            this.cmbIdType.Name = "cmbIdType";
            this.cmbIdType.Size = new System.Drawing.Size(210, 20);
            this.cmbIdType.TabIndex = 1;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(12, 71);
            this.lblID.Name = "lblID";
            resources.ApplyResources(this.lblID, "lblID");
            // 
            // txbID
            // 
            this.txbID.Location = new System.Drawing.Point(100, 68);
            this.txbID.Name = "txbID";
            this.txbID.Size = new System.Drawing.Size(210, 20);
            this.txbID.TabIndex = 2;
            // 
            // lblStartBit
            // 
            this.lblStartBit.AutoSize = true;
            this.lblStartBit.Location = new System.Drawing.Point(12, 99);
            this.lblStartBit.Name = "lblStartBit";
            resources.ApplyResources(this.lblStartBit, "lblStartBit");
            // 
            // txbStartBit
            // 
            this.txbStartBit.Location = new System.Drawing.Point(100, 96);
            this.txbStartBit.Name = "txbStartBit";
            this.txbStartBit.Size = new System.Drawing.Size(210, 20);
            this.txbStartBit.TabIndex = 3;
            // 
            // lblBitSize
            // 
            this.lblBitSize.AutoSize = true;
            this.lblBitSize.Location = new System.Drawing.Point(12, 127);
            this.lblBitSize.Name = "lblBitSize";
            resources.ApplyResources(this.lblBitSize, "lblBitSize");
            // 
            // txbBitSize
            // 
            this.txbBitSize.Location = new System.Drawing.Point(100, 124);
            this.txbBitSize.Name = "txbBitSize";
            this.txbBitSize.Size = new System.Drawing.Size(210, 20);
            this.txbBitSize.TabIndex = 4;
            // 
            // lblSigned
            // 
            this.lblSigned.AutoSize = true;
            this.lblSigned.Location = new System.Drawing.Point(12, 155);
            this.lblSigned.Name = "lblSigned";
            resources.ApplyResources(this.lblSigned, "lblSigned");
            // 
            // chkSigned
            // 
            this.chkSigned.Location = new System.Drawing.Point(100, 152);
            this.chkSigned.Name = "chkSigned";
            this.chkSigned.Size = new System.Drawing.Size(20, 20);
            this.chkSigned.TabIndex = 5;
            // 
            // lblEndian
            // 
            this.lblEndian.AutoSize = true;
            this.lblEndian.Location = new System.Drawing.Point(12, 183);
            this.lblEndian.Name = "lblEndian";
            resources.ApplyResources(this.lblEndian, "lblEndian");
            // 
            // cmbEndian
            // 
            this.cmbEndian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndian.Items.AddRange(new object[] { "Big", "Little" });
            this.cmbEndian.Location = new System.Drawing.Point(100, 180);
            this.cmbEndian.Name = "cmbEndian";
            this.cmbEndian.Size = new System.Drawing.Size(210, 20);
            this.cmbEndian.TabIndex = 6;
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new System.Drawing.Point(12, 211);
            this.lblScale.Name = "lblScale";
            resources.ApplyResources(this.lblScale, "lblScale");
            // 
            // txbScale
            // 
            this.txbScale.Location = new System.Drawing.Point(100, 208);
            this.txbScale.Name = "txbScale";
            this.txbScale.Size = new System.Drawing.Size(210, 20);
            this.txbScale.TabIndex = 7;
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.lblOffset.Location = new System.Drawing.Point(12, 239);
            this.lblOffset.Name = "lblOffset";
            resources.ApplyResources(this.lblOffset, "lblOffset");
            // 
            // txbOffset
            // 
            this.txbOffset.Location = new System.Drawing.Point(100, 236);
            this.txbOffset.Name = "txbOffset";
            this.txbOffset.Size = new System.Drawing.Size(210, 20);
            this.txbOffset.TabIndex = 8;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(12, 267);
            this.lblUnit.Name = "lblUnit";
            resources.ApplyResources(this.lblUnit, "lblUnit");
            // 
            // txbUnit
            // 
            this.txbUnit.Location = new System.Drawing.Point(100, 264);
            this.txbUnit.Name = "txbUnit";
            this.txbUnit.Size = new System.Drawing.Size(210, 20);
            this.txbUnit.TabIndex = 9;
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(12, 295);
            this.lblMin.Name = "lblMin";
            resources.ApplyResources(this.lblMin, "lblMin");
            // 
            // txbMin
            // 
            this.txbMin.Location = new System.Drawing.Point(100, 292);
            this.txbMin.Name = "txbMin";
            this.txbMin.Size = new System.Drawing.Size(210, 20);
            this.txbMin.TabIndex = 10;
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(12, 323);
            this.lblMax.Name = "lblMax";
            resources.ApplyResources(this.lblMax, "lblMax");
            // 
            // txbMax
            // 
            this.txbMax.Location = new System.Drawing.Point(100, 320);
            this.txbMax.Name = "txbMax";
            this.txbMax.Size = new System.Drawing.Size(210, 20);
            this.txbMax.TabIndex = 11;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(12, 351);
            this.lblComment.Name = "lblComment";
            resources.ApplyResources(this.lblComment, "lblComment");
            // 
            // txbComment
            // 
            this.txbComment.Location = new System.Drawing.Point(100, 348);
            this.txbComment.Name = "txbComment";
            this.txbComment.Size = new System.Drawing.Size(210, 20);
            this.txbComment.TabIndex = 12;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(134, 382);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(222, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 14;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmEditSignal
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(322, 420);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.lblIdType);
            this.Controls.Add(this.cmbIdType);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.txbID);
            this.Controls.Add(this.lblStartBit);
            this.Controls.Add(this.txbStartBit);
            this.Controls.Add(this.lblBitSize);
            this.Controls.Add(this.txbBitSize);
            this.Controls.Add(this.lblSigned);
            this.Controls.Add(this.chkSigned);
            this.Controls.Add(this.lblEndian);
            this.Controls.Add(this.cmbEndian);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.txbScale);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.txbOffset);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.txbUnit);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.txbMin);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.txbMax);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txbComment);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditSignal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Properties.Resources.SignalDetails;
            this.Load += new System.EventHandler(this.frmEditSignal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblIdType;
        private System.Windows.Forms.ComboBox cmbIdType;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.TextBox txbID;
        private System.Windows.Forms.Label lblStartBit;
        private System.Windows.Forms.TextBox txbStartBit;
        private System.Windows.Forms.Label lblBitSize;
        private System.Windows.Forms.TextBox txbBitSize;
        private System.Windows.Forms.Label lblSigned;
        private System.Windows.Forms.CheckBox chkSigned;
        private System.Windows.Forms.Label lblEndian;
        private System.Windows.Forms.ComboBox cmbEndian;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.TextBox txbScale;
        private System.Windows.Forms.Label lblOffset;
        private System.Windows.Forms.TextBox txbOffset;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txbUnit;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.TextBox txbMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.TextBox txbMax;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txbComment;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

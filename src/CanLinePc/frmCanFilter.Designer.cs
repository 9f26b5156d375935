namespace CanLinePc
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class frmCanFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCanFilter));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dGrid1 = new System.Windows.Forms.DataGridView();
            this.colNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnable1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIdType1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFrom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dGrid2 = new System.Windows.Forms.DataGridView();
            this.colNo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnable2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIdType2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFrom2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(430, 285);
            this.tabControl1.TabIndex = 0;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.dGrid1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "CAN1";
            //
            // dGrid1
            //
            this.dGrid1.AllowUserToAddRows = false;
            this.dGrid1.AllowUserToDeleteRows = false;
            this.dGrid1.AllowUserToResizeRows = false;
            this.dGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo1,
            this.colEnable1,
            this.colIdType1,
            this.colFrom1,
            this.colTo1});
            this.dGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGrid1.Name = "dGrid1";
            this.dGrid1.RowHeadersVisible = false;
            this.dGrid1.TabIndex = 0;
            //
            // colNo1
            //
            this.colNo1.HeaderText = "No";
            this.colNo1.Name = "colNo1";
            this.colNo1.ReadOnly = true;
            this.colNo1.Width = 40;
            //
            // colEnable1
            //
            resources.ApplyResources(this.colEnable1, "colEnable1");
            this.colEnable1.Name = "colEnable1";
            this.colEnable1.Width = 60;
            //
            // colIdType1
            //
            resources.ApplyResources(this.colIdType1, "colIdType1");
            this.colIdType1.Items.AddRange(new object[] { "STD(11bit)", "EXT(29bit)" });
            this.colIdType1.Name = "colIdType1";
            this.colIdType1.Width = 100;
            //
            // colFrom1
            //
            resources.ApplyResources(this.colFrom1, "colFrom1");
            this.colFrom1.MaxInputLength = 8;
            this.colFrom1.Name = "colFrom1";
            this.colFrom1.Width = 100;
            //
            // colTo1
            //
            resources.ApplyResources(this.colTo1, "colTo1");
            this.colTo1.MaxInputLength = 8;
            this.colTo1.Name = "colTo1";
            this.colTo1.Width = 100;
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.dGrid2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "CAN2";
            //
            // dGrid2
            //
            this.dGrid2.AllowUserToAddRows = false;
            this.dGrid2.AllowUserToDeleteRows = false;
            this.dGrid2.AllowUserToResizeRows = false;
            this.dGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo2,
            this.colEnable2,
            this.colIdType2,
            this.colFrom2,
            this.colTo2});
            this.dGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGrid2.Name = "dGrid2";
            this.dGrid2.RowHeadersVisible = false;
            this.dGrid2.TabIndex = 0;
            //
            // colNo2
            //
            this.colNo2.HeaderText = "No";
            this.colNo2.Name = "colNo2";
            this.colNo2.ReadOnly = true;
            this.colNo2.Width = 40;
            //
            // colEnable2
            //
            resources.ApplyResources(this.colEnable2, "colEnable2");
            this.colEnable2.Name = "colEnable2";
            this.colEnable2.Width = 60;
            //
            // colIdType2
            //
            resources.ApplyResources(this.colIdType2, "colIdType2");
            this.colIdType2.Items.AddRange(new object[] { "STD(11bit)", "EXT(29bit)" });
            this.colIdType2.Name = "colIdType2";
            this.colIdType2.Width = 100;
            //
            // colFrom2
            //
            resources.ApplyResources(this.colFrom2, "colFrom2");
            this.colFrom2.MaxInputLength = 8;
            this.colFrom2.Name = "colFrom2";
            this.colFrom2.Width = 100;
            //
            // colTo2
            //
            resources.ApplyResources(this.colTo2, "colTo2");
            this.colTo2.MaxInputLength = 8;
            this.colTo2.Name = "colTo2";
            this.colTo2.Width = 100;
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(276, 306);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(362, 306);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 2;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            //
            // frmCanFilter
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(454, 343);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCanFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion

        private TabControl tabControl1;
        private TabPage tabPage1;
        private DataGridView dGrid1;
        private DataGridViewTextBoxColumn colNo1;
        private DataGridViewCheckBoxColumn colEnable1;
        private DataGridViewComboBoxColumn colIdType1;
        private DataGridViewTextBoxColumn colFrom1;
        private DataGridViewTextBoxColumn colTo1;
        private TabPage tabPage2;
        private DataGridView dGrid2;
        private DataGridViewTextBoxColumn colNo2;
        private DataGridViewCheckBoxColumn colEnable2;
        private DataGridViewComboBoxColumn colIdType2;
        private DataGridViewTextBoxColumn colFrom2;
        private DataGridViewTextBoxColumn colTo2;
        private Button btnOK;
        private Button btnCancel;
    }
}

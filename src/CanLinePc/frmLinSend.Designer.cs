namespace CanLinePc
{
    partial class frmLinSend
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLinSend));
            this.dGrid = new System.Windows.Forms.DataGridView();
            this.Column001 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column002 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column003 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column004 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column005 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column006 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column007 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column008 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column009 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column010 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column011 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column012 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column016 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column014 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column013 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.lblTxError = new System.Windows.Forms.Label();
            this.rdoInterval = new System.Windows.Forms.RadioButton();
            this.rdoSchedule = new System.Windows.Forms.RadioButton();
            this.pnlSendType = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txbRepeCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlStep = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dGrid2 = new System.Windows.Forms.DataGridView();
            this.Column201 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column202 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSignalDetails = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid)).BeginInit();
            this.pnlSendType.SuspendLayout();
            this.pnlStep.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dGrid
            // 
            resources.ApplyResources(this.dGrid, "dGrid");
            this.dGrid.AllowUserToAddRows = false;
            this.dGrid.AllowUserToDeleteRows = false;
            this.dGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column001,
            this.Column1,
            this.Column002,
            this.Column003,
            this.Column004,
            this.Column005,
            this.Column006,
            this.Column007,
            this.Column008,
            this.Column009,
            this.Column010,
            this.Column011,
            this.Column2,
            this.Column012,
            this.Column016,
            this.Column014,
            this.Column013});
            this.dGrid.Name = "dGrid";
            this.dGrid.RowHeadersVisible = false;
            this.dGrid.RowTemplate.Height = 21;
            this.dGrid.Tag = "0";
            this.dGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid1_CellContentClick);
            this.dGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid_CellEndEdit);
            this.dGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid_CellValueChanged);
            this.dGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.dGrid_CurrentCellDirtyStateChanged);
            this.dGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGrid_EditingControlShowing);
            this.dGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGrid_KeyDown);
            // 
            // Column001
            // 
            resources.ApplyResources(this.Column001, "Column001");
            this.Column001.Name = "Column001";
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column002
            // 
            resources.ApplyResources(this.Column002, "Column002");
            this.Column002.MaxInputLength = 2;
            this.Column002.Name = "Column002";
            // 
            // Column003
            // 
            resources.ApplyResources(this.Column003, "Column003");
            this.Column003.Name = "Column003";
            this.Column003.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column003.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column004
            // 
            resources.ApplyResources(this.Column004, "Column004");
            this.Column004.MaxInputLength = 2;
            this.Column004.Name = "Column004";
            // 
            // Column005
            // 
            resources.ApplyResources(this.Column005, "Column005");
            this.Column005.MaxInputLength = 2;
            this.Column005.Name = "Column005";
            // 
            // Column006
            // 
            resources.ApplyResources(this.Column006, "Column006");
            this.Column006.MaxInputLength = 2;
            this.Column006.Name = "Column006";
            // 
            // Column007
            // 
            resources.ApplyResources(this.Column007, "Column007");
            this.Column007.MaxInputLength = 2;
            this.Column007.Name = "Column007";
            // 
            // Column008
            // 
            resources.ApplyResources(this.Column008, "Column008");
            this.Column008.MaxInputLength = 2;
            this.Column008.Name = "Column008";
            // 
            // Column009
            // 
            resources.ApplyResources(this.Column009, "Column009");
            this.Column009.MaxInputLength = 2;
            this.Column009.Name = "Column009";
            // 
            // Column010
            // 
            resources.ApplyResources(this.Column010, "Column010");
            this.Column010.MaxInputLength = 2;
            this.Column010.Name = "Column010";
            // 
            // Column011
            // 
            resources.ApplyResources(this.Column011, "Column011");
            this.Column011.MaxInputLength = 2;
            this.Column011.Name = "Column011";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column012
            // 
            resources.ApplyResources(this.Column012, "Column012");
            this.Column012.Name = "Column012";
            this.Column012.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column012.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column016
            // 
            resources.ApplyResources(this.Column016, "Column016");
            this.Column016.Name = "Column016";
            this.Column016.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column016.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column014
            // 
            resources.ApplyResources(this.Column014, "Column014");
            this.Column014.Name = "Column014";
            this.Column014.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column013
            // 
            resources.ApplyResources(this.Column013, "Column013");
            this.Column013.MaxInputLength = 5;
            this.Column013.Name = "Column013";
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // lblTxError
            // 
            resources.ApplyResources(this.lblTxError, "lblTxError");
            this.lblTxError.BackColor = System.Drawing.Color.Red;
            this.lblTxError.ForeColor = System.Drawing.Color.Black;
            this.lblTxError.Name = "lblTxError";
            // 
            // rdoInterval
            // 
            resources.ApplyResources(this.rdoInterval, "rdoInterval");
            this.rdoInterval.Name = "rdoInterval";
            this.rdoInterval.TabStop = true;
            this.rdoInterval.UseVisualStyleBackColor = true;
            this.rdoInterval.CheckedChanged += new System.EventHandler(this.rdoStep_CheckedChanged);
            // 
            // rdoSchedule
            // 
            resources.ApplyResources(this.rdoSchedule, "rdoSchedule");
            this.rdoSchedule.Name = "rdoSchedule";
            this.rdoSchedule.UseVisualStyleBackColor = true;
            this.rdoSchedule.CheckedChanged += new System.EventHandler(this.rdoStep_CheckedChanged);
            // 
            // pnlSendType
            // 
            resources.ApplyResources(this.pnlSendType, "pnlSendType");
            this.pnlSendType.Controls.Add(this.rdoInterval);
            this.pnlSendType.Controls.Add(this.rdoSchedule);
            this.pnlSendType.Name = "pnlSendType";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txbRepeCount
            // 
            resources.ApplyResources(this.txbRepeCount, "txbRepeCount");
            this.txbRepeCount.Name = "txbRepeCount";
            this.txbRepeCount.TabStop = false;
            this.txbRepeCount.TextChanged += new System.EventHandler(this.txbRepeCount_TextChanged);
            this.txbRepeCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbRepeCount_KeyPress);
            this.txbRepeCount.Validating += new System.ComponentModel.CancelEventHandler(this.txbRepeCount_Validating);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlStep
            // 
            resources.ApplyResources(this.pnlStep, "pnlStep");
            this.pnlStep.Controls.Add(this.label2);
            this.pnlStep.Controls.Add(this.txbRepeCount);
            this.pnlStep.Controls.Add(this.label1);
            this.pnlStep.Name = "pnlStep";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.radioButton1);
            this.tabPage1.Controls.Add(this.pnlStep);
            this.tabPage1.Controls.Add(this.radioButton2);
            this.tabPage1.Controls.Add(this.pnlSendType);
            this.tabPage1.Controls.Add(this.lblTxError);
            this.tabPage1.Controls.Add(this.dGrid);
            this.tabPage1.Controls.Add(this.btnStart);
            this.tabPage1.Controls.Add(this.btnStop);
            this.tabPage1.Name = "tabPage1";
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.dGrid2);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Name = "tabPage2";
            // 
            // dGrid2
            // 
            resources.ApplyResources(this.dGrid2, "dGrid2");
            this.dGrid2.AllowUserToAddRows = false;
            this.dGrid2.AllowUserToDeleteRows = false;
            this.dGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column201,
            this.Column4,
            this.Column202,
            this.Column3,
            this.Column9,
            this.Column5,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column7,
            this.Column8,
            this.Column6});
            this.dGrid2.Name = "dGrid2";
            this.dGrid2.RowHeadersVisible = false;
            this.dGrid2.RowTemplate.Height = 21;
            this.dGrid2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid2_CellContentClick);
            this.dGrid2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid2_CellEndEdit);
            this.dGrid2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dGrid2_CellPainting);
            this.dGrid2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid2_CellValueChanged);
            this.dGrid2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGrid2_EditingControlShowing);
            this.dGrid2.SelectionChanged += new System.EventHandler(this.dGrid2_SelectionChanged);
            this.dGrid2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGrid2_KeyDown);
            // 
            // Column201
            // 
            resources.ApplyResources(this.Column201, "Column201");
            this.Column201.Name = "Column201";
            this.Column201.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            // 
            // Column202
            // 
            resources.ApplyResources(this.Column202, "Column202");
            this.Column202.Name = "Column202";
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // Column9
            // 
            resources.ApplyResources(this.Column9, "Column9");
            this.Column9.Name = "Column9";
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column10
            // 
            resources.ApplyResources(this.Column10, "Column10");
            this.Column10.Name = "Column10";
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column11
            // 
            resources.ApplyResources(this.Column11, "Column11");
            this.Column11.Name = "Column11";
            this.Column11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column12
            // 
            resources.ApplyResources(this.Column12, "Column12");
            this.Column12.Name = "Column12";
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnSignalDetails);
            this.panel1.Name = "panel1";
            // 
            // btnSignalDetails
            // 
            resources.ApplyResources(this.btnSignalDetails, "btnSignalDetails");
            this.btnSignalDetails.Image = global::CanLinePc.Properties.Resources.ShowDetails_16x;
            this.btnSignalDetails.Name = "btnSignalDetails";
            this.btnSignalDetails.UseVisualStyleBackColor = true;
            this.btnSignalDetails.Click += new System.EventHandler(this.btnSignalDetails_Click);
            // 
            // frmLinSend
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "frmLinSend";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLinSend_FormClosing);
            this.Load += new System.EventHandler(this.frmLinSend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid)).EndInit();
            this.pnlSendType.ResumeLayout(false);
            this.pnlStep.ResumeLayout(false);
            this.pnlStep.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dGrid;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label lblTxError;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.RadioButton rdoInterval;
        private System.Windows.Forms.RadioButton rdoSchedule;
        private System.Windows.Forms.Panel pnlSendType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbRepeCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlStep;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dGrid2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSignalDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column201;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column202;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewButtonColumn Column5;
        private System.Windows.Forms.DataGridViewButtonColumn Column10;
        private System.Windows.Forms.DataGridViewButtonColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column001;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column002;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column003;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column004;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column005;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column006;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column007;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column008;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column009;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column010;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column011;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
        private System.Windows.Forms.DataGridViewButtonColumn Column012;
        private System.Windows.Forms.DataGridViewButtonColumn Column016;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column014;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column013;
    }
}

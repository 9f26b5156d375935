namespace CanLinePc
{
    partial class frmCanSend
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCanSend));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlSendType1 = new System.Windows.Forms.Panel();
            this.rdoInterval1 = new System.Windows.Forms.RadioButton();
            this.rdoSchedule1 = new System.Windows.Forms.RadioButton();
            this.pnlStep1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txbRepeCount1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dGrid1 = new System.Windows.Forms.DataGridView();
            this.Column001 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column002 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column003 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column004 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column005 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column006 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column007 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column008 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column009 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column010 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column011 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column012 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column013 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column015 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column014 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lblStatus1 = new System.Windows.Forms.Label();
            this.btnStop1 = new System.Windows.Forms.Button();
            this.btnStart1 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlSendType2 = new System.Windows.Forms.Panel();
            this.rdoInterval2 = new System.Windows.Forms.RadioButton();
            this.rdoSchedule2 = new System.Windows.Forms.RadioButton();
            this.pnlStep2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txbRepeCount2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dGrid2 = new System.Windows.Forms.DataGridView();
            this.Column101 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column102 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column103 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column104 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column105 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column106 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column107 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column108 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column109 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column110 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column111 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column112 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column113 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column115 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column114 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.btnStop2 = new System.Windows.Forms.Button();
            this.btnStart2 = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dGrid3 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column201 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column202 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSignalDetails = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlSendType1.SuspendLayout();
            this.pnlStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlSendType2.SuspendLayout();
            this.pnlStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid2)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid3)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.pnlSendType1);
            this.tabPage1.Controls.Add(this.pnlStep1);
            this.tabPage1.Controls.Add(this.dGrid1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Name = "tabPage1";
            // 
            // pnlSendType1
            // 
            resources.ApplyResources(this.pnlSendType1, "pnlSendType1");
            this.pnlSendType1.Controls.Add(this.rdoInterval1);
            this.pnlSendType1.Controls.Add(this.rdoSchedule1);
            this.pnlSendType1.Name = "pnlSendType1";
            // 
            // rdoInterval1
            // 
            resources.ApplyResources(this.rdoInterval1, "rdoInterval1");
            this.rdoInterval1.Name = "rdoInterval1";
            this.rdoInterval1.TabStop = true;
            this.rdoInterval1.UseVisualStyleBackColor = true;
            this.rdoInterval1.CheckedChanged += new System.EventHandler(this.rdoInterval1_CheckedChanged);
            // 
            // rdoSchedule1
            // 
            resources.ApplyResources(this.rdoSchedule1, "rdoSchedule1");
            this.rdoSchedule1.Name = "rdoSchedule1";
            this.rdoSchedule1.UseVisualStyleBackColor = true;
            this.rdoSchedule1.CheckedChanged += new System.EventHandler(this.rdoInterval1_CheckedChanged);
            // 
            // pnlStep1
            // 
            resources.ApplyResources(this.pnlStep1, "pnlStep1");
            this.pnlStep1.Controls.Add(this.label2);
            this.pnlStep1.Controls.Add(this.txbRepeCount1);
            this.pnlStep1.Controls.Add(this.label1);
            this.pnlStep1.Name = "pnlStep1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txbRepeCount1
            // 
            resources.ApplyResources(this.txbRepeCount1, "txbRepeCount1");
            this.txbRepeCount1.Name = "txbRepeCount1";
            this.txbRepeCount1.TextChanged += new System.EventHandler(this.txbRepeCount1_TextChanged);
            this.txbRepeCount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbRepeCount1_KeyPress);
            this.txbRepeCount1.Validating += new System.ComponentModel.CancelEventHandler(this.txbRepeCount1_Validating);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dGrid1
            // 
            resources.ApplyResources(this.dGrid1, "dGrid1");
            this.dGrid1.AllowUserToAddRows = false;
            this.dGrid1.AllowUserToDeleteRows = false;
            this.dGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column001,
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
            this.Column012,
            this.Column013,
            this.Column015,
            this.Column014});
            this.dGrid1.Name = "dGrid1";
            this.dGrid1.RowHeadersVisible = false;
            this.dGrid1.RowTemplate.Height = 21;
            this.dGrid1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid_CellContentClick);
            this.dGrid1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid_CellEndEdit);
            this.dGrid1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid1_CellValueChanged);
            this.dGrid1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dGrid1_CurrentCellDirtyStateChanged);
            this.dGrid1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGrid_EditingControlShowing);
            this.dGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGrid1_KeyDown);
            // 
            // Column001
            // 
            resources.ApplyResources(this.Column001, "Column001");
            this.Column001.Name = "Column001";
            // 
            // Column002
            // 
            resources.ApplyResources(this.Column002, "Column002");
            this.Column002.Name = "Column002";
            this.Column002.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column002.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column003
            // 
            resources.ApplyResources(this.Column003, "Column003");
            this.Column003.MaxInputLength = 8;
            this.Column003.Name = "Column003";
            // 
            // Column004
            // 
            resources.ApplyResources(this.Column004, "Column004");
            this.Column004.Name = "Column004";
            this.Column004.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column004.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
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
            // Column012
            // 
            resources.ApplyResources(this.Column012, "Column012");
            this.Column012.MaxInputLength = 2;
            this.Column012.Name = "Column012";
            // 
            // Column013
            // 
            resources.ApplyResources(this.Column013, "Column013");
            this.Column013.Name = "Column013";
            this.Column013.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column013.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column015
            // 
            resources.ApplyResources(this.Column015, "Column015");
            this.Column015.Name = "Column015";
            this.Column015.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column015.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column014
            // 
            resources.ApplyResources(this.Column014, "Column014");
            this.Column014.MaxInputLength = 5;
            this.Column014.Name = "Column014";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.lblStatus1);
            this.panel1.Controls.Add(this.btnStop1);
            this.panel1.Controls.Add(this.btnStart1);
            this.panel1.Name = "panel1";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblStatus1
            // 
            resources.ApplyResources(this.lblStatus1, "lblStatus1");
            this.lblStatus1.BackColor = System.Drawing.Color.Red;
            this.lblStatus1.ForeColor = System.Drawing.Color.Black;
            this.lblStatus1.Name = "lblStatus1";
            // 
            // btnStop1
            // 
            resources.ApplyResources(this.btnStop1, "btnStop1");
            this.btnStop1.Name = "btnStop1";
            this.btnStop1.UseVisualStyleBackColor = true;
            this.btnStop1.Click += new System.EventHandler(this.btnStop1_Click);
            // 
            // btnStart1
            // 
            resources.ApplyResources(this.btnStart1, "btnStart1");
            this.btnStart1.Name = "btnStart1";
            this.btnStart1.UseVisualStyleBackColor = true;
            this.btnStart1.Click += new System.EventHandler(this.btnStart1_Click);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.pnlSendType2);
            this.tabPage2.Controls.Add(this.pnlStep2);
            this.tabPage2.Controls.Add(this.dGrid2);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Name = "tabPage2";
            // 
            // pnlSendType2
            // 
            resources.ApplyResources(this.pnlSendType2, "pnlSendType2");
            this.pnlSendType2.Controls.Add(this.rdoInterval2);
            this.pnlSendType2.Controls.Add(this.rdoSchedule2);
            this.pnlSendType2.Name = "pnlSendType2";
            // 
            // rdoInterval2
            // 
            resources.ApplyResources(this.rdoInterval2, "rdoInterval2");
            this.rdoInterval2.Name = "rdoInterval2";
            this.rdoInterval2.TabStop = true;
            this.rdoInterval2.UseVisualStyleBackColor = true;
            this.rdoInterval2.CheckedChanged += new System.EventHandler(this.rdoInterval1_CheckedChanged);
            // 
            // rdoSchedule2
            // 
            resources.ApplyResources(this.rdoSchedule2, "rdoSchedule2");
            this.rdoSchedule2.Name = "rdoSchedule2";
            this.rdoSchedule2.UseVisualStyleBackColor = true;
            this.rdoSchedule2.CheckedChanged += new System.EventHandler(this.rdoInterval1_CheckedChanged);
            // 
            // pnlStep2
            // 
            resources.ApplyResources(this.pnlStep2, "pnlStep2");
            this.pnlStep2.Controls.Add(this.label3);
            this.pnlStep2.Controls.Add(this.txbRepeCount2);
            this.pnlStep2.Controls.Add(this.label4);
            this.pnlStep2.Name = "pnlStep2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txbRepeCount2
            // 
            resources.ApplyResources(this.txbRepeCount2, "txbRepeCount2");
            this.txbRepeCount2.Name = "txbRepeCount2";
            this.txbRepeCount2.TextChanged += new System.EventHandler(this.txbRepeCount1_TextChanged);
            this.txbRepeCount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbRepeCount1_KeyPress);
            this.txbRepeCount2.Validating += new System.ComponentModel.CancelEventHandler(this.txbRepeCount1_Validating);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // dGrid2
            // 
            resources.ApplyResources(this.dGrid2, "dGrid2");
            this.dGrid2.AllowUserToAddRows = false;
            this.dGrid2.AllowUserToDeleteRows = false;
            this.dGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column101,
            this.Column102,
            this.Column103,
            this.Column104,
            this.Column105,
            this.Column106,
            this.Column107,
            this.Column108,
            this.Column109,
            this.Column110,
            this.Column111,
            this.Column112,
            this.Column113,
            this.Column115,
            this.Column114});
            this.dGrid2.Name = "dGrid2";
            this.dGrid2.RowHeadersVisible = false;
            this.dGrid2.RowTemplate.Height = 21;
            this.dGrid2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid_CellContentClick);
            this.dGrid2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid_CellEndEdit);
            this.dGrid2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid1_CellValueChanged);
            this.dGrid2.CurrentCellDirtyStateChanged += new System.EventHandler(this.dGrid1_CurrentCellDirtyStateChanged);
            this.dGrid2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGrid_EditingControlShowing);
            this.dGrid2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGrid1_KeyDown);
            // 
            // Column101
            // 
            resources.ApplyResources(this.Column101, "Column101");
            this.Column101.Name = "Column101";
            // 
            // Column102
            // 
            resources.ApplyResources(this.Column102, "Column102");
            this.Column102.Name = "Column102";
            this.Column102.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column102.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column103
            // 
            resources.ApplyResources(this.Column103, "Column103");
            this.Column103.MaxInputLength = 8;
            this.Column103.Name = "Column103";
            // 
            // Column104
            // 
            resources.ApplyResources(this.Column104, "Column104");
            this.Column104.Name = "Column104";
            this.Column104.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column104.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column105
            // 
            resources.ApplyResources(this.Column105, "Column105");
            this.Column105.MaxInputLength = 2;
            this.Column105.Name = "Column105";
            // 
            // Column106
            // 
            resources.ApplyResources(this.Column106, "Column106");
            this.Column106.MaxInputLength = 2;
            this.Column106.Name = "Column106";
            // 
            // Column107
            // 
            resources.ApplyResources(this.Column107, "Column107");
            this.Column107.MaxInputLength = 2;
            this.Column107.Name = "Column107";
            // 
            // Column108
            // 
            resources.ApplyResources(this.Column108, "Column108");
            this.Column108.MaxInputLength = 2;
            this.Column108.Name = "Column108";
            // 
            // Column109
            // 
            resources.ApplyResources(this.Column109, "Column109");
            this.Column109.MaxInputLength = 2;
            this.Column109.Name = "Column109";
            // 
            // Column110
            // 
            resources.ApplyResources(this.Column110, "Column110");
            this.Column110.MaxInputLength = 2;
            this.Column110.Name = "Column110";
            // 
            // Column111
            // 
            resources.ApplyResources(this.Column111, "Column111");
            this.Column111.MaxInputLength = 2;
            this.Column111.Name = "Column111";
            // 
            // Column112
            // 
            resources.ApplyResources(this.Column112, "Column112");
            this.Column112.MaxInputLength = 2;
            this.Column112.Name = "Column112";
            // 
            // Column113
            // 
            resources.ApplyResources(this.Column113, "Column113");
            this.Column113.Name = "Column113";
            this.Column113.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column113.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column115
            // 
            resources.ApplyResources(this.Column115, "Column115");
            this.Column115.Name = "Column115";
            this.Column115.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column115.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column114
            // 
            resources.ApplyResources(this.Column114, "Column114");
            this.Column114.MaxInputLength = 5;
            this.Column114.Name = "Column114";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.lblStatus2);
            this.panel2.Controls.Add(this.btnStop2);
            this.panel2.Controls.Add(this.btnStart2);
            this.panel2.Name = "panel2";
            // 
            // lblStatus2
            // 
            resources.ApplyResources(this.lblStatus2, "lblStatus2");
            this.lblStatus2.BackColor = System.Drawing.Color.Red;
            this.lblStatus2.ForeColor = System.Drawing.Color.Black;
            this.lblStatus2.Name = "lblStatus2";
            // 
            // btnStop2
            // 
            resources.ApplyResources(this.btnStop2, "btnStop2");
            this.btnStop2.Name = "btnStop2";
            this.btnStop2.UseVisualStyleBackColor = true;
            this.btnStop2.Click += new System.EventHandler(this.btnStop1_Click);
            // 
            // btnStart2
            // 
            resources.ApplyResources(this.btnStart2, "btnStart2");
            this.btnStart2.Name = "btnStart2";
            this.btnStart2.UseVisualStyleBackColor = true;
            this.btnStart2.Click += new System.EventHandler(this.btnStart1_Click);
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.tabControl1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.dGrid3);
            this.tabPage4.Controls.Add(this.panel3);
            this.tabPage4.Name = "tabPage4";
            // 
            // dGrid3
            // 
            resources.ApplyResources(this.dGrid3, "dGrid3");
            this.dGrid3.AllowUserToAddRows = false;
            this.dGrid3.AllowUserToDeleteRows = false;
            this.dGrid3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column201,
            this.Column4,
            this.Column202,
            this.Column3,
            this.Column2,
            this.Column5,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column7,
            this.Column8,
            this.Column6});
            this.dGrid3.Name = "dGrid3";
            this.dGrid3.RowHeadersVisible = false;
            this.dGrid3.RowTemplate.Height = 21;
            this.dGrid3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid3_CellContentClick);
            this.dGrid3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid3_CellEndEdit);
            this.dGrid3.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dGrid3_CellPainting);
            this.dGrid3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid3_CellValueChanged);
            this.dGrid3.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGrid3_EditingControlShowing);
            this.dGrid3.SelectionChanged += new System.EventHandler(this.dGrid3_SelectionChanged);
            this.dGrid3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGrid3_KeyDown);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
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
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column9
            // 
            resources.ApplyResources(this.Column9, "Column9");
            this.Column9.Name = "Column9";
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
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
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.btnSignalDetails);
            this.panel3.Name = "panel3";
            // 
            // btnSignalDetails
            // 
            resources.ApplyResources(this.btnSignalDetails, "btnSignalDetails");
            this.btnSignalDetails.Image = global::CanLinePc.Properties.Resources.ShowDetails_16x1;
            this.btnSignalDetails.Name = "btnSignalDetails";
            this.btnSignalDetails.UseVisualStyleBackColor = true;
            this.btnSignalDetails.Click += new System.EventHandler(this.btnSignalDetails_Click);
            // 
            // frmCanSend
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl2);
            this.Name = "frmCanSend";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCanSend_FormClosing);
            this.Load += new System.EventHandler(this.frmCanSend_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlSendType1.ResumeLayout(false);
            this.pnlStep1.ResumeLayout(false);
            this.pnlStep1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pnlSendType2.ResumeLayout(false);
            this.pnlStep2.ResumeLayout(false);
            this.pnlStep2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dGrid2;
        private System.Windows.Forms.DataGridView dGrid1;
        private System.Windows.Forms.Button btnStop1;
        private System.Windows.Forms.Button btnStart1;
        private System.Windows.Forms.Button btnStop2;
        private System.Windows.Forms.Button btnStart2;
        private System.Windows.Forms.Label lblStatus1;
        private System.Windows.Forms.Label lblStatus2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel pnlSendType1;
        private System.Windows.Forms.RadioButton rdoInterval1;
        private System.Windows.Forms.RadioButton rdoSchedule1;
        private System.Windows.Forms.Panel pnlStep1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbRepeCount1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSendType2;
        private System.Windows.Forms.RadioButton rdoInterval2;
        private System.Windows.Forms.RadioButton rdoSchedule2;
        private System.Windows.Forms.Panel pnlStep2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbRepeCount2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView dGrid3;
        private System.Windows.Forms.Button btnSignalDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column201;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column202;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewButtonColumn Column5;
        private System.Windows.Forms.DataGridViewButtonColumn Column9;
        private System.Windows.Forms.DataGridViewButtonColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column001;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column002;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column003;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column004;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column005;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column006;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column007;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column008;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column009;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column010;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column011;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column012;
        private System.Windows.Forms.DataGridViewButtonColumn Column013;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column015;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column014;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column101;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column102;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column103;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column104;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column105;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column106;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column107;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column108;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column109;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column110;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column111;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column112;
        private System.Windows.Forms.DataGridViewButtonColumn Column113;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column115;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column114;
    }
}

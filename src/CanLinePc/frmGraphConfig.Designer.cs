namespace CanLinePc
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmGraphConfig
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraphConfig));
            this.tabControl_LG = new System.Windows.Forms.TabControl();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.dGrid_L = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnDow6 = new System.Windows.Forms.Button();
            this.btnUpp6 = new System.Windows.Forms.Button();
            this.btnDel6 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnLogDir = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txbLogDir = new System.Windows.Forms.TextBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.txbLogRate = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPageGraph1 = new System.Windows.Forms.TabPage();
            this.dGrid_G1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnDow1 = new System.Windows.Forms.Button();
            this.btnUpp1 = new System.Windows.Forms.Button();
            this.btnDel1 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txbX_Tick1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkDisplay1 = new System.Windows.Forms.CheckBox();
            this.txbX_Rate1 = new System.Windows.Forms.TextBox();
            this.txbY_Tick1 = new System.Windows.Forms.TextBox();
            this.txbX_Num1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txbY_Max1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txbY_Min1 = new System.Windows.Forms.TextBox();
            this.tabPageGraph2 = new System.Windows.Forms.TabPage();
            this.dGrid_G2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnDow2 = new System.Windows.Forms.Button();
            this.btnUpp2 = new System.Windows.Forms.Button();
            this.btnDel2 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txbX_Tick2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbX_Rate2 = new System.Windows.Forms.TextBox();
            this.txbX_Num2 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.chkDisplay2 = new System.Windows.Forms.CheckBox();
            this.txbY_Tick2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbY_Max2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txbY_Min2 = new System.Windows.Forms.TextBox();
            this.tabPageGraph3 = new System.Windows.Forms.TabPage();
            this.dGrid_G3 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnDow3 = new System.Windows.Forms.Button();
            this.btnUpp3 = new System.Windows.Forms.Button();
            this.btnDel3 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txbX_Tick3 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txbX_Rate3 = new System.Windows.Forms.TextBox();
            this.txbX_Num3 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.chkDisplay3 = new System.Windows.Forms.CheckBox();
            this.txbY_Tick3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txbY_Max3 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txbY_Min3 = new System.Windows.Forms.TextBox();
            this.btnLog = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl_S = new System.Windows.Forms.TabControl();
            this.tabCAN1 = new System.Windows.Forms.TabPage();
            this.dGrid_S1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnFindUpp1 = new System.Windows.Forms.Button();
            this.btnFindDown1 = new System.Windows.Forms.Button();
            this.txbSerch1 = new System.Windows.Forms.TextBox();
            this.tabCAN2 = new System.Windows.Forms.TabPage();
            this.dGrid_S2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnFindUpp2 = new System.Windows.Forms.Button();
            this.btnFindDown2 = new System.Windows.Forms.Button();
            this.txbSerch2 = new System.Windows.Forms.TextBox();
            this.tabLIN = new System.Windows.Forms.TabPage();
            this.dGrid_S3 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnFindUpp3 = new System.Windows.Forms.Button();
            this.btnFindDown3 = new System.Windows.Forms.Button();
            this.txbSerch3 = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.tabControl_LG.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_L)).BeginInit();
            this.panel17.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPageGraph1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_G1)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPageGraph2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_G2)).BeginInit();
            this.panel13.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageGraph3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_G3)).BeginInit();
            this.panel14.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl_S.SuspendLayout();
            this.tabCAN1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_S1)).BeginInit();
            this.panel9.SuspendLayout();
            this.tabCAN2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_S2)).BeginInit();
            this.panel10.SuspendLayout();
            this.tabLIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_S3)).BeginInit();
            this.panel11.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_LG
            // 
            resources.ApplyResources(this.tabControl_LG, "tabControl_LG");
            this.tabControl_LG.Controls.Add(this.tabPageLog);
            this.tabControl_LG.Controls.Add(this.tabPageGraph1);
            this.tabControl_LG.Controls.Add(this.tabPageGraph2);
            this.tabControl_LG.Controls.Add(this.tabPageGraph3);
            this.tabControl_LG.Multiline = true;
            this.tabControl_LG.Name = "tabControl_LG";
            this.tabControl_LG.SelectedIndex = 0;
            // 
            // tabPageLog
            // 
            resources.ApplyResources(this.tabPageLog, "tabPageLog");
            this.tabPageLog.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageLog.Controls.Add(this.dGrid_L);
            this.tabPageLog.Controls.Add(this.panel17);
            this.tabPageLog.Controls.Add(this.panel3);
            this.tabPageLog.Name = "tabPageLog";
            // 
            // dGrid_L
            // 
            resources.ApplyResources(this.dGrid_L, "dGrid_L");
            this.dGrid_L.AllowUserToAddRows = false;
            this.dGrid_L.AllowUserToDeleteRows = false;
            this.dGrid_L.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid_L.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column4,
            this.Column2});
            this.dGrid_L.Name = "dGrid_L";
            this.dGrid_L.ReadOnly = true;
            this.dGrid_L.RowHeadersVisible = false;
            this.dGrid_L.RowTemplate.Height = 21;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // panel17
            // 
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Controls.Add(this.btnDow6);
            this.panel17.Controls.Add(this.btnUpp6);
            this.panel17.Controls.Add(this.btnDel6);
            this.panel17.Name = "panel17";
            // 
            // btnDow6
            // 
            resources.ApplyResources(this.btnDow6, "btnDow6");
            this.btnDow6.Name = "btnDow6";
            this.btnDow6.UseVisualStyleBackColor = true;
            this.btnDow6.Click += new System.EventHandler(this.btnDow6_Click);
            // 
            // btnUpp6
            // 
            resources.ApplyResources(this.btnUpp6, "btnUpp6");
            this.btnUpp6.Name = "btnUpp6";
            this.btnUpp6.UseVisualStyleBackColor = true;
            this.btnUpp6.Click += new System.EventHandler(this.btnUpp6_Click);
            // 
            // btnDel6
            // 
            resources.ApplyResources(this.btnDel6, "btnDel6");
            this.btnDel6.Name = "btnDel6";
            this.btnDel6.UseVisualStyleBackColor = true;
            this.btnDel6.Click += new System.EventHandler(this.btnDel6_Click);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.btnLogDir);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.txbLogDir);
            this.panel3.Controls.Add(this.chkLog);
            this.panel3.Controls.Add(this.txbLogRate);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Name = "panel3";
            // 
            // btnLogDir
            // 
            resources.ApplyResources(this.btnLogDir, "btnLogDir");
            this.btnLogDir.Name = "btnLogDir";
            this.btnLogDir.UseVisualStyleBackColor = true;
            this.btnLogDir.Click += new System.EventHandler(this.btnLogDir_Click);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txbLogDir
            // 
            resources.ApplyResources(this.txbLogDir, "txbLogDir");
            this.txbLogDir.Name = "txbLogDir";
            // 
            // chkLog
            // 
            resources.ApplyResources(this.chkLog, "chkLog");
            this.chkLog.Name = "chkLog";
            this.chkLog.UseVisualStyleBackColor = true;
            // 
            // txbLogRate
            // 
            resources.ApplyResources(this.txbLogRate, "txbLogRate");
            this.txbLogRate.Name = "txbLogRate";
            this.txbLogRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            this.txbLogRate.Validating += new System.ComponentModel.CancelEventHandler(this.txbLogRate_Validating);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tabPageGraph1
            // 
            resources.ApplyResources(this.tabPageGraph1, "tabPageGraph1");
            this.tabPageGraph1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGraph1.Controls.Add(this.dGrid_G1);
            this.tabPageGraph1.Controls.Add(this.panel12);
            this.tabPageGraph1.Controls.Add(this.panel4);
            this.tabPageGraph1.Name = "tabPageGraph1";
            this.tabPageGraph1.Tag = "0";
            // 
            // dGrid_G1
            // 
            resources.ApplyResources(this.dGrid_G1, "dGrid_G1");
            this.dGrid_G1.AllowUserToAddRows = false;
            this.dGrid_G1.AllowUserToDeleteRows = false;
            this.dGrid_G1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid_G1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.Column5});
            this.dGrid_G1.Name = "dGrid_G1";
            this.dGrid_G1.ReadOnly = true;
            this.dGrid_G1.RowHeadersVisible = false;
            this.dGrid_G1.RowTemplate.Height = 21;
            this.dGrid_G1.Click += new System.EventHandler(this.dGrid_G1_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // panel12
            // 
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Controls.Add(this.btnDow1);
            this.panel12.Controls.Add(this.btnUpp1);
            this.panel12.Controls.Add(this.btnDel1);
            this.panel12.Name = "panel12";
            // 
            // btnDow1
            // 
            resources.ApplyResources(this.btnDow1, "btnDow1");
            this.btnDow1.Name = "btnDow1";
            this.btnDow1.UseVisualStyleBackColor = true;
            this.btnDow1.Click += new System.EventHandler(this.btnDow1_Click);
            // 
            // btnUpp1
            // 
            resources.ApplyResources(this.btnUpp1, "btnUpp1");
            this.btnUpp1.Name = "btnUpp1";
            this.btnUpp1.UseVisualStyleBackColor = true;
            this.btnUpp1.Click += new System.EventHandler(this.btnUpp1_Click);
            // 
            // btnDel1
            // 
            resources.ApplyResources(this.btnDel1, "btnDel1");
            this.btnDel1.Name = "btnDel1";
            this.btnDel1.UseVisualStyleBackColor = true;
            this.btnDel1.Click += new System.EventHandler(this.btnDel1_Click);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.txbX_Tick1);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.chkDisplay1);
            this.panel4.Controls.Add(this.txbX_Rate1);
            this.panel4.Controls.Add(this.txbY_Tick1);
            this.panel4.Controls.Add(this.txbX_Num1);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.txbY_Max1);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txbY_Min1);
            this.panel4.Name = "panel4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txbX_Tick1
            // 
            resources.ApplyResources(this.txbX_Tick1, "txbX_Tick1");
            this.txbX_Tick1.Name = "txbX_Tick1";
            this.txbX_Tick1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // chkDisplay1
            // 
            resources.ApplyResources(this.chkDisplay1, "chkDisplay1");
            this.chkDisplay1.Name = "chkDisplay1";
            this.chkDisplay1.UseVisualStyleBackColor = true;
            // 
            // txbX_Rate1
            // 
            resources.ApplyResources(this.txbX_Rate1, "txbX_Rate1");
            this.txbX_Rate1.Name = "txbX_Rate1";
            this.txbX_Rate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            // 
            // txbY_Tick1
            // 
            resources.ApplyResources(this.txbY_Tick1, "txbY_Tick1");
            this.txbY_Tick1.Name = "txbY_Tick1";
            this.txbY_Tick1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbY_Tick1_KeyPress);
            // 
            // txbX_Num1
            // 
            resources.ApplyResources(this.txbX_Num1, "txbX_Num1");
            this.txbX_Num1.Name = "txbX_Num1";
            this.txbX_Num1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txbY_Max1
            // 
            resources.ApplyResources(this.txbY_Max1, "txbY_Max1");
            this.txbY_Max1.Name = "txbY_Max1";
            this.txbY_Max1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbY_Min1_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txbY_Min1
            // 
            resources.ApplyResources(this.txbY_Min1, "txbY_Min1");
            this.txbY_Min1.Name = "txbY_Min1";
            this.txbY_Min1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbY_Min1_KeyPress);
            // 
            // tabPageGraph2
            // 
            resources.ApplyResources(this.tabPageGraph2, "tabPageGraph2");
            this.tabPageGraph2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGraph2.Controls.Add(this.dGrid_G2);
            this.tabPageGraph2.Controls.Add(this.panel13);
            this.tabPageGraph2.Controls.Add(this.panel2);
            this.tabPageGraph2.Name = "tabPageGraph2";
            this.tabPageGraph2.Tag = "1";
            // 
            // dGrid_G2
            // 
            resources.ApplyResources(this.dGrid_G2, "dGrid_G2");
            this.dGrid_G2.AllowUserToAddRows = false;
            this.dGrid_G2.AllowUserToDeleteRows = false;
            this.dGrid_G2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid_G2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11});
            this.dGrid_G2.Name = "dGrid_G2";
            this.dGrid_G2.ReadOnly = true;
            this.dGrid_G2.RowHeadersVisible = false;
            this.dGrid_G2.RowTemplate.Height = 21;
            this.dGrid_G2.Click += new System.EventHandler(this.dGrid_G1_Click);
            // 
            // dataGridViewTextBoxColumn8
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // panel13
            // 
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Controls.Add(this.btnDow2);
            this.panel13.Controls.Add(this.btnUpp2);
            this.panel13.Controls.Add(this.btnDel2);
            this.panel13.Name = "panel13";
            // 
            // btnDow2
            // 
            resources.ApplyResources(this.btnDow2, "btnDow2");
            this.btnDow2.Name = "btnDow2";
            this.btnDow2.UseVisualStyleBackColor = true;
            this.btnDow2.Click += new System.EventHandler(this.btnDow1_Click);
            // 
            // btnUpp2
            // 
            resources.ApplyResources(this.btnUpp2, "btnUpp2");
            this.btnUpp2.Name = "btnUpp2";
            this.btnUpp2.UseVisualStyleBackColor = true;
            this.btnUpp2.Click += new System.EventHandler(this.btnUpp1_Click);
            // 
            // btnDel2
            // 
            resources.ApplyResources(this.btnDel2, "btnDel2");
            this.btnDel2.Name = "btnDel2";
            this.btnDel2.UseVisualStyleBackColor = true;
            this.btnDel2.Click += new System.EventHandler(this.btnDel1_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.txbX_Tick2);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.txbX_Rate2);
            this.panel2.Controls.Add(this.txbX_Num2);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.chkDisplay2);
            this.panel2.Controls.Add(this.txbY_Tick2);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txbY_Max2);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txbY_Min2);
            this.panel2.Name = "panel2";
            // 
            // txbX_Tick2
            // 
            resources.ApplyResources(this.txbX_Tick2, "txbX_Tick2");
            this.txbX_Tick2.Name = "txbX_Tick2";
            this.txbX_Tick2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txbX_Rate2
            // 
            resources.ApplyResources(this.txbX_Rate2, "txbX_Rate2");
            this.txbX_Rate2.Name = "txbX_Rate2";
            this.txbX_Rate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            // 
            // txbX_Num2
            // 
            resources.ApplyResources(this.txbX_Num2, "txbX_Num2");
            this.txbX_Num2.Name = "txbX_Num2";
            this.txbX_Num2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // chkDisplay2
            // 
            resources.ApplyResources(this.chkDisplay2, "chkDisplay2");
            this.chkDisplay2.Name = "chkDisplay2";
            this.chkDisplay2.UseVisualStyleBackColor = true;
            // 
            // txbY_Tick2
            // 
            resources.ApplyResources(this.txbY_Tick2, "txbY_Tick2");
            this.txbY_Tick2.Name = "txbY_Tick2";
            this.txbY_Tick2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbY_Tick1_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txbY_Max2
            // 
            resources.ApplyResources(this.txbY_Max2, "txbY_Max2");
            this.txbY_Max2.Name = "txbY_Max2";
            this.txbY_Max2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbY_Min1_KeyPress);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txbY_Min2
            // 
            resources.ApplyResources(this.txbY_Min2, "txbY_Min2");
            this.txbY_Min2.Name = "txbY_Min2";
            this.txbY_Min2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbY_Min1_KeyPress);
            // 
            // tabPageGraph3
            // 
            resources.ApplyResources(this.tabPageGraph3, "tabPageGraph3");
            this.tabPageGraph3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGraph3.Controls.Add(this.dGrid_G3);
            this.tabPageGraph3.Controls.Add(this.panel14);
            this.tabPageGraph3.Controls.Add(this.panel5);
            this.tabPageGraph3.Name = "tabPageGraph3";
            this.tabPageGraph3.Tag = "2";
            // 
            // dGrid_G3
            // 
            resources.ApplyResources(this.dGrid_G3, "dGrid_G3");
            this.dGrid_G3.AllowUserToAddRows = false;
            this.dGrid_G3.AllowUserToDeleteRows = false;
            this.dGrid_G3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid_G3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15});
            this.dGrid_G3.Name = "dGrid_G3";
            this.dGrid_G3.ReadOnly = true;
            this.dGrid_G3.RowHeadersVisible = false;
            this.dGrid_G3.RowTemplate.Height = 21;
            this.dGrid_G3.Click += new System.EventHandler(this.dGrid_G1_Click);
            // 
            // dataGridViewTextBoxColumn12
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn13, "dataGridViewTextBoxColumn13");
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn14, "dataGridViewTextBoxColumn14");
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn15, "dataGridViewTextBoxColumn15");
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // panel14
            // 
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Controls.Add(this.btnDow3);
            this.panel14.Controls.Add(this.btnUpp3);
            this.panel14.Controls.Add(this.btnDel3);
            this.panel14.Name = "panel14";
            // 
            // btnDow3
            // 
            resources.ApplyResources(this.btnDow3, "btnDow3");
            this.btnDow3.Name = "btnDow3";
            this.btnDow3.UseVisualStyleBackColor = true;
            this.btnDow3.Click += new System.EventHandler(this.btnDow1_Click);
            // 
            // btnUpp3
            // 
            resources.ApplyResources(this.btnUpp3, "btnUpp3");
            this.btnUpp3.Name = "btnUpp3";
            this.btnUpp3.UseVisualStyleBackColor = true;
            this.btnUpp3.Click += new System.EventHandler(this.btnUpp1_Click);
            // 
            // btnDel3
            // 
            resources.ApplyResources(this.btnDel3, "btnDel3");
            this.btnDel3.Name = "btnDel3";
            this.btnDel3.UseVisualStyleBackColor = true;
            this.btnDel3.Click += new System.EventHandler(this.btnDel1_Click);
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.txbX_Tick3);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.txbX_Rate3);
            this.panel5.Controls.Add(this.txbX_Num3);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.chkDisplay3);
            this.panel5.Controls.Add(this.txbY_Tick3);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.txbY_Max3);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.label13);
            this.panel5.Controls.Add(this.txbY_Min3);
            this.panel5.Name = "panel5";
            // 
            // txbX_Tick3
            // 
            resources.ApplyResources(this.txbX_Tick3, "txbX_Tick3");
            this.txbX_Tick3.Name = "txbX_Tick3";
            this.txbX_Tick3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // txbX_Rate3
            // 
            resources.ApplyResources(this.txbX_Rate3, "txbX_Rate3");
            this.txbX_Rate3.Name = "txbX_Rate3";
            this.txbX_Rate3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            // 
            // txbX_Num3
            // 
            resources.ApplyResources(this.txbX_Num3, "txbX_Num3");
            this.txbX_Num3.Name = "txbX_Num3";
            this.txbX_Num3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbLogRate_KeyPress);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // chkDisplay3
            // 
            resources.ApplyResources(this.chkDisplay3, "chkDisplay3");
            this.chkDisplay3.Name = "chkDisplay3";
            this.chkDisplay3.UseVisualStyleBackColor = true;
            // 
            // txbY_Tick3
            // 
            resources.ApplyResources(this.txbY_Tick3, "txbY_Tick3");
            this.txbY_Tick3.Name = "txbY_Tick3";
            this.txbY_Tick3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbY_Tick1_KeyPress);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txbY_Max3
            // 
            resources.ApplyResources(this.txbY_Max3, "txbY_Max3");
            this.txbY_Max3.Name = "txbY_Max3";
            this.txbY_Max3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbY_Min1_KeyPress);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txbY_Min3
            // 
            resources.ApplyResources(this.txbY_Min3, "txbY_Min3");
            this.txbY_Min3.Name = "txbY_Min3";
            this.txbY_Min3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbY_Min1_KeyPress);
            // 
            // btnLog
            // 
            resources.ApplyResources(this.btnLog, "btnLog");
            this.btnLog.Name = "btnLog";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tabControl_S);
            this.groupBox1.Controls.Add(this.panel8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tabControl_S
            // 
            resources.ApplyResources(this.tabControl_S, "tabControl_S");
            this.tabControl_S.Controls.Add(this.tabCAN1);
            this.tabControl_S.Controls.Add(this.tabCAN2);
            this.tabControl_S.Controls.Add(this.tabLIN);
            this.tabControl_S.Name = "tabControl_S";
            this.tabControl_S.SelectedIndex = 0;
            // 
            // tabCAN1
            // 
            resources.ApplyResources(this.tabCAN1, "tabCAN1");
            this.tabCAN1.BackColor = System.Drawing.SystemColors.Control;
            this.tabCAN1.Controls.Add(this.dGrid_S1);
            this.tabCAN1.Controls.Add(this.panel9);
            this.tabCAN1.Name = "tabCAN1";
            this.tabCAN1.Tag = "0";
            // 
            // dGrid_S1
            // 
            resources.ApplyResources(this.dGrid_S1, "dGrid_S1");
            this.dGrid_S1.AllowUserToAddRows = false;
            this.dGrid_S1.AllowUserToDeleteRows = false;
            this.dGrid_S1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid_S1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn6,
            this.Column6,
            this.dataGridViewTextBoxColumn7,
            this.Column3});
            this.dGrid_S1.Name = "dGrid_S1";
            this.dGrid_S1.ReadOnly = true;
            this.dGrid_S1.RowHeadersVisible = false;
            this.dGrid_S1.RowTemplate.Height = 21;
            this.dGrid_S1.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dGrid_S1_SortCompare);
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Controls.Add(this.btnFindUpp1);
            this.panel9.Controls.Add(this.btnFindDown1);
            this.panel9.Controls.Add(this.txbSerch1);
            this.panel9.Name = "panel9";
            // 
            // btnFindUpp1
            // 
            resources.ApplyResources(this.btnFindUpp1, "btnFindUpp1");
            this.btnFindUpp1.Name = "btnFindUpp1";
            this.btnFindUpp1.UseVisualStyleBackColor = true;
            this.btnFindUpp1.Click += new System.EventHandler(this.btnFindUpp1_Click);
            // 
            // btnFindDown1
            // 
            resources.ApplyResources(this.btnFindDown1, "btnFindDown1");
            this.btnFindDown1.Name = "btnFindDown1";
            this.btnFindDown1.UseVisualStyleBackColor = true;
            this.btnFindDown1.Click += new System.EventHandler(this.btnFindDown1_Click);
            // 
            // txbSerch1
            // 
            resources.ApplyResources(this.txbSerch1, "txbSerch1");
            this.txbSerch1.Name = "txbSerch1";
            // 
            // tabCAN2
            // 
            resources.ApplyResources(this.tabCAN2, "tabCAN2");
            this.tabCAN2.BackColor = System.Drawing.SystemColors.Control;
            this.tabCAN2.Controls.Add(this.dGrid_S2);
            this.tabCAN2.Controls.Add(this.panel10);
            this.tabCAN2.Name = "tabCAN2";
            this.tabCAN2.Tag = "1";
            // 
            // dGrid_S2
            // 
            resources.ApplyResources(this.dGrid_S2, "dGrid_S2");
            this.dGrid_S2.AllowUserToAddRows = false;
            this.dGrid_S2.AllowUserToDeleteRows = false;
            this.dGrid_S2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid_S2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn26,
            this.Column7,
            this.dataGridViewTextBoxColumn27,
            this.dataGridViewTextBoxColumn28});
            this.dGrid_S2.Name = "dGrid_S2";
            this.dGrid_S2.ReadOnly = true;
            this.dGrid_S2.RowHeadersVisible = false;
            this.dGrid_S2.RowTemplate.Height = 21;
            // 
            // dataGridViewTextBoxColumn24
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn24, "dataGridViewTextBoxColumn24");
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn26
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn26, "dataGridViewTextBoxColumn26");
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn27
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn27, "dataGridViewTextBoxColumn27");
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn28
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn28, "dataGridViewTextBoxColumn28");
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Controls.Add(this.btnFindUpp2);
            this.panel10.Controls.Add(this.btnFindDown2);
            this.panel10.Controls.Add(this.txbSerch2);
            this.panel10.Name = "panel10";
            // 
            // btnFindUpp2
            // 
            resources.ApplyResources(this.btnFindUpp2, "btnFindUpp2");
            this.btnFindUpp2.Name = "btnFindUpp2";
            this.btnFindUpp2.UseVisualStyleBackColor = true;
            this.btnFindUpp2.Click += new System.EventHandler(this.btnFindUpp1_Click);
            // 
            // btnFindDown2
            // 
            resources.ApplyResources(this.btnFindDown2, "btnFindDown2");
            this.btnFindDown2.Name = "btnFindDown2";
            this.btnFindDown2.UseVisualStyleBackColor = true;
            this.btnFindDown2.Click += new System.EventHandler(this.btnFindDown1_Click);
            // 
            // txbSerch2
            // 
            resources.ApplyResources(this.txbSerch2, "txbSerch2");
            this.txbSerch2.Name = "txbSerch2";
            // 
            // tabLIN
            // 
            resources.ApplyResources(this.tabLIN, "tabLIN");
            this.tabLIN.BackColor = System.Drawing.SystemColors.Control;
            this.tabLIN.Controls.Add(this.dGrid_S3);
            this.tabLIN.Controls.Add(this.panel11);
            this.tabLIN.Name = "tabLIN";
            this.tabLIN.Tag = "2";
            // 
            // dGrid_S3
            // 
            resources.ApplyResources(this.dGrid_S3, "dGrid_S3");
            this.dGrid_S3.AllowUserToAddRows = false;
            this.dGrid_S3.AllowUserToDeleteRows = false;
            this.dGrid_S3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid_S3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewTextBoxColumn31,
            this.Column8,
            this.dataGridViewTextBoxColumn32,
            this.dataGridViewTextBoxColumn33});
            this.dGrid_S3.Name = "dGrid_S3";
            this.dGrid_S3.ReadOnly = true;
            this.dGrid_S3.RowHeadersVisible = false;
            this.dGrid_S3.RowTemplate.Height = 21;
            // 
            // dataGridViewTextBoxColumn29
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn29, "dataGridViewTextBoxColumn29");
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn31
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn31, "dataGridViewTextBoxColumn31");
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn32
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn32, "dataGridViewTextBoxColumn32");
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn33
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn33, "dataGridViewTextBoxColumn33");
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Controls.Add(this.btnFindUpp3);
            this.panel11.Controls.Add(this.btnFindDown3);
            this.panel11.Controls.Add(this.txbSerch3);
            this.panel11.Name = "panel11";
            // 
            // btnFindUpp3
            // 
            resources.ApplyResources(this.btnFindUpp3, "btnFindUpp3");
            this.btnFindUpp3.Name = "btnFindUpp3";
            this.btnFindUpp3.UseVisualStyleBackColor = true;
            this.btnFindUpp3.Click += new System.EventHandler(this.btnFindUpp1_Click);
            // 
            // btnFindDown3
            // 
            resources.ApplyResources(this.btnFindDown3, "btnFindDown3");
            this.btnFindDown3.Name = "btnFindDown3";
            this.btnFindDown3.UseVisualStyleBackColor = true;
            this.btnFindDown3.Click += new System.EventHandler(this.btnFindDown1_Click);
            // 
            // txbSerch3
            // 
            resources.ApplyResources(this.txbSerch3, "txbSerch3");
            this.txbSerch3.Name = "txbSerch3";
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Controls.Add(this.btnLog);
            this.panel8.Name = "panel8";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // frmGraphConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_LG);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmGraphConfig";
            this.Load += new System.EventHandler(this.frmGraphConfig_Load);
            this.tabControl_LG.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_L)).EndInit();
            this.panel17.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPageGraph1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_G1)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPageGraph2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_G2)).EndInit();
            this.panel13.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageGraph3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_G3)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabControl_S.ResumeLayout(false);
            this.tabCAN1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_S1)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tabCAN2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_S2)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabLIN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid_S3)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DataGridView dGrid_S1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn Column3;
        private Button btnUpp6;
        private Button btnDel6;
        private Button btnDow6;
        private TextBox txbX_Tick1;
        private Label label6;
        private CheckBox chkDisplay1;
        private TextBox txbX_Rate1;
        private TextBox txbY_Tick1;
        private TextBox txbX_Num1;
        private Label label5;
        private Label label4;
        private TextBox txbY_Max1;
        private Label label3;
        private Label label2;
        private TextBox txbY_Min1;
        private Label label1;
        private Button btnLog;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column2;
        private TabControl tabControl_LG;
        private TabPage tabPageLog;
        private TabPage tabPageGraph1;
        private Panel panel4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column5;
        private Panel panel12;
        private DataGridView dGrid_G2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private Panel panel13;
        private DataGridView dGrid_G3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private Panel panel14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private Panel panel10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private Panel panel11;
        private Panel panel8;
        private Button btnSave;
        private Button button7;
        private Button btnDel2;
        private Button btnUpp2;
        private Button btnDow2;
        private TabPage tabPageGraph2;
        private Panel panel2;
        private TextBox txbX_Tick2;
        private Label label20;
        private TextBox txbX_Rate2;
        private TextBox txbX_Num2;
        private Label label21;
        private Label label22;
        private CheckBox chkDisplay2;
        private TextBox txbY_Tick2;
        private Label label7;
        private TextBox txbY_Max2;
        private Label label9;
        private Label label10;
        private TextBox txbY_Min2;
        private TabPage tabPageGraph3;
        private Panel panel5;
        private Button btnDel3;
        private Button btnUpp3;
        private Button btnDow3;
        private TextBox txbX_Tick3;
        private Label label23;
        private TextBox txbX_Rate3;
        private TextBox txbX_Num3;
        private Label label24;
        private Label label25;
        private CheckBox chkDisplay3;
        private TextBox txbY_Tick3;
        private Label label11;
        private TextBox txbY_Max3;
        private Label label12;
        private Label label13;
        private TextBox txbY_Min3;
        private GroupBox groupBox1;
        private TabControl tabControl_S;
        private TabPage tabCAN1;
        private Panel panel9;
        private Button btnFindUpp1;
        private Button btnFindDown1;
        private TextBox txbSerch1;
        private TabPage tabCAN2;
        private DataGridView dGrid_S2;
        private TabPage tabLIN;
        private DataGridView dGrid_S3;
        private Button btnFindUpp3;
        private Button btnFindDown3;
        private TextBox txbSerch3;
        private DataGridView dGrid_G1;
        private Button btnDel1;
        private Button btnUpp1;
        private Button btnDow1;
        private Panel panel3;
        private CheckBox chkLog;
        private TextBox txbLogRate;
        private Label label8;
        private Panel panel17;
        private DataGridView dGrid_L;
        private Button btnFindUpp2;
        private Button btnFindDown2;
        private TextBox txbSerch2;
        private Button btnLogDir;
        private Label label14;
        private TextBox txbLogDir;

        public class COLS1
        {
            public const int NUMBER = 0;
            public const int CH = 1;
            public const int NAME = 2;
            public const int COLOR = 3;
        }

        public class COLS2
        {
            public const int NUMBER = 0;
            public const int CH = 1;
            public const int NAME = 2;
        }

        public class COLS3
        {
            public const int NUMBER = 0;
            public const int NAME = 1;
            public const int ID = 2;
            public const int UNIT = 3;
            public const int COMMENT = 4;
        }
    }
}

namespace CanLinePc
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class frmSystem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystem));
            this.chkPidOpen = new System.Windows.Forms.CheckBox();
            this.cmbProductID = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // chkPidOpen
            //
            this.chkPidOpen.AutoSize = true;
            this.chkPidOpen.Location = new System.Drawing.Point(12, 15);
            this.chkPidOpen.Name = "chkPidOpen";
            this.chkPidOpen.TabIndex = 0;
            resources.ApplyResources(this.chkPidOpen, "chkPidOpen");
            //
            // cmbProductID
            //
            this.cmbProductID.Location = new System.Drawing.Point(30, 42);
            this.cmbProductID.Name = "cmbProductID";
            this.cmbProductID.Size = new System.Drawing.Size(200, 21);
            this.cmbProductID.TabIndex = 1;
            //
            // btnSearch
            //
            this.btnSearch.Image = CanLinePc.Properties.Resources.Search_16x;
            this.btnSearch.Location = new System.Drawing.Point(236, 40);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 25);
            this.btnSearch.TabIndex = 2;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            //
            // lblLanguage
            //
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(12, 85);
            this.lblLanguage.Name = "lblLanguage";
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            //
            // cmbLanguage
            //
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Items.AddRange(new object[] { resources.GetString("cmbLanguage.Items"), resources.GetString("cmbLanguage.Items1"), resources.GetString("cmbLanguage.Items2") });
            this.cmbLanguage.Location = new System.Drawing.Point(90, 82);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(140, 21);
            this.cmbLanguage.TabIndex = 3;
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(150, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(236, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 5;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            //
            // frmSystem
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(328, 162);
            this.Controls.Add(this.chkPidOpen);
            this.Controls.Add(this.cmbProductID);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSystem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CheckBox chkPidOpen;
        private ComboBox cmbProductID;
        private Button btnSearch;
        private Label lblLanguage;
        private ComboBox cmbLanguage;
        private Button btnOK;
        private Button btnCancel;
    }
}

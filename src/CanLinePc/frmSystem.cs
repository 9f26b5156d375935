/*
 * Backs the system settings dialog: the owner sets PidOpen, ProductID and Language before showing
 * it and reads them back after an OK result. The Language setter also records the starting index,
 * which the OK handler compares with the current selection to tell the user the language changed.
 * The search button fills the product combo box from the shared CanLineCtrl.
 */
namespace CanLinePc
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class frmSystem : Form
    {
        #region Fields

        private CanLineCtrl FClctr;

        /// <summary>
        /// Language when the dialog opened, to tell at OK whether it changed.
        /// </summary>
        private int FLanguage;

        #endregion

        #region Properties

        public bool PidOpen
        {
            get { return this.chkPidOpen.Checked; }
            set { this.chkPidOpen.Checked = value; }
        }

        public string ProductID
        {
            // Surrounding spaces are dropped, so " ABC " reads back as "ABC".
            get { return this.cmbProductID.Text.Trim(); }
            set { this.cmbProductID.Text = value; }
        }

        /// <summary>
        /// SystemSetting.LANG_AUTO, LANG_JAPANESE or LANG_ENGLISH, the index in cmbLanguage.
        /// </summary>
        public int Language
        {
            get { return this.cmbLanguage.SelectedIndex; }
            set
            {
                // Kept for the OK check; if Language is never set, FLanguage stays 0 and the check
                // compares against that.
                this.FLanguage = value;
                this.cmbLanguage.SelectedIndex = value;
            }
        }

        #endregion

        #region Methods

        public frmSystem(ref CanLineCtrl cl)
        {
            this.InitializeComponent();
            this.FClctr = cl;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            List<string> list = this.FClctr.GetProductIdList();
            // Items are replaced rather than appended, so repeated searches do not duplicate
            // entries, and the list drops down only when it has any.
            this.cmbProductID.Items.Clear();
            this.cmbProductID.Items.AddRange(list.ToArray());
            if (0 < list.Count) this.cmbProductID.DroppedDown = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.Language != this.FLanguage)
            {
                MessageBox.Show(Properties.Resources.MsgLanguageChanged, Properties.Resources.MsgInformation, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}

namespace CanLinePc
{
    using System;
    using System.Windows.Forms;

    public partial class frmErrorMsg : Form
    {
        /// <summary>
        /// The adapter's firmware version "x.y.z", set before the dialog shows.
        /// </summary>
        public string FirmVersion { get; set; }

        public frmErrorMsg()
        {
            this.InitializeComponent();
        }

        private void frmErrorMsg_Load(object sender, EventArgs e)
        {
            this.lblMessage.Text = String.Format(new System.ComponentModel.ComponentResourceManager(typeof(frmErrorMsg)).GetString("MessageFormat"), this.FirmVersion);
        }
    }
}

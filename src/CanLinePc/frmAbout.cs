/*
 * Shows the about dialog. On load it puts the application's product name in one label and formats
 * the caller-set Version into the resource string VersionFormat for the other.
 */
namespace CanLinePc
{
    using System;
    using System.Windows.Forms;

    public partial class frmAbout : Form
    {
        /// <summary>
        /// Version text "x.y.z", set before the dialog shows.
        /// </summary>
        public string Version { get; set; }

        public frmAbout()
        {
            this.InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            this.lblProduct.Text = Application.ProductName;
            // If Version was never set it is null, and String.Format renders it as an empty
            // string.
            this.lblVersion.Text = String.Format(new System.ComponentModel.ComponentResourceManager(typeof(frmAbout)).GetString("VersionFormat"), this.Version);
        }
    }
}

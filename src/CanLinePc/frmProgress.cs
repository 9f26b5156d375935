using System;
using System.Windows.Forms;

namespace CanLinePc
{
    /// <summary>
    /// Progress of a background save. The worker sets CurNum from its own thread, so a timer moves
    /// the bar on the UI thread. The owner sets EndStatus (0 done, 1 cancelled, 2 error) just before
    /// it closes the window.
    /// </summary>
    public partial class frmProgress : Form
    {
        private volatile int FCurNum;

        public frmProgress()
        {
            InitializeComponent();
        }

        public int MaxNum
        {
            get { return progressBar1.Maximum; }
            set { progressBar1.Maximum = value; }
        }

        // Written by the worker thread; timer1 copies it to the bar on the UI thread.
        public int CurNum
        {
            get { return FCurNum; }
            set { FCurNum = value; }
        }

        public bool CancelReq { get; set; }
        public int EndStatus { get; set; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelReq = true;
            btnCancel.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            progressBar1.Value = Math.Min(FCurNum, progressBar1.Maximum);
        }
    }
}

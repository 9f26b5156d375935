namespace CanLinePc
{
    partial class frmGraph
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // timer1
            //
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // frmGraph
            //
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.DoubleBuffered = true;
            this.Name = "frmGraph";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGraph_FormClosing);
            this.Load += new System.EventHandler(this.frmGraph_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmGraph_Paint);
            this.DoubleClick += new System.EventHandler(this.frmGraph_DoubleClick);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
    }
}

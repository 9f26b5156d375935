using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CanLinePc
{
    /// <summary>
    /// One graph window, an MDI child of frmMain. While started, timer1 reads each series' value
    /// from the main window every X_Rate ms and keeps the last X_Num samples; the window draws
    /// them as lines over the Y axis Y_Min..Y_Max.
    /// </summary>
    public partial class frmGraph : Form
    {
        public class SERIES_INFO
        {
            public int CH;
            public string Name;
            public int Color;       // ARGB, as frmGraphConfig stores it
            public string Unit;
            public int Index;       // position in frmMain's monitored-signal list
        }

        public int Num { get; set; }
        public int X_Rate { get; set; }
        public int X_Tick { get; set; }
        public int X_Num { get; set; }
        public double Y_Min { get; set; }
        public double Y_Max { get; set; }
        public double Y_Tick { get; set; }
        public List<SERIES_INFO> Series = new List<SERIES_INFO>();

        /// <summary>
        /// Samples per series, oldest first, at most X_Num each.
        /// </summary>
        private List<List<double>> FData = new List<List<double>>();

        public frmGraph()
        {
            InitializeComponent();
            this.ResizeRedraw = true;
        }

        private void frmGraph_Load(object sender, EventArgs e)
        {
            this.Text = String.Format(CanLinePc.Properties.Resources.GraphTitleInfo, Num + 1);
        }

        /// <summary>
        /// Clears the trace and starts sampling.
        /// </summary>
        public void Start()
        {
            FData.Clear();
            for (int i = 0; i < Series.Count; i++)
            {
                FData.Add(new List<double>());
            }
            timer1.Interval = Math.Max(1, X_Rate);
            timer1.Enabled = true;
            Invalidate();
        }

        /// <summary>
        /// Stops sampling and keeps the trace.
        /// </summary>
        public void Stop()
        {
            timer1.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            frmMain main = (frmMain)this.MdiParent;
            for (int i = 0; i < Series.Count; i++)
            {
                FData[i].Add(main.GetSignalValue(Series[i].Index));
                if (X_Num < FData[i].Count)
                {
                    FData[i].RemoveAt(0);
                }
            }
            Invalidate();
        }

        /// <summary>
        /// The window is removed only by frmMain (LoadProject, closing the main window); the close
        /// box would leave frmMain holding a disposed graph.
        /// </summary>
        private void frmGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens this graph's tab of the graph settings (tab 0 is the log). Not while measuring,
        /// when frmMain has the settings locked.
        /// </summary>
        private void frmGraph_DoubleClick(object sender, EventArgs e)
        {
            if (timer1.Enabled == true) return;
            ((frmMain)this.MdiParent).GraphConfig(Num + 1);
        }

        private void frmGraph_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Color.White);

            // Legend row on top, Y labels on the left.
            int nLegend = 20;
            Rectangle plot = new Rectangle(60, nLegend + 10, this.ClientSize.Width - 70, this.ClientSize.Height - nLegend - 30);
            if ((plot.Width <= 0) || (plot.Height <= 0) || (Y_Max <= Y_Min)) return;

            using (Pen gridPen = new Pen(Color.LightGray))
            {
                gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                // Y grid every Y_Tick from Y_Min.
                if (0 < Y_Tick)
                {
                    for (double y = Y_Min; y <= Y_Max + Y_Tick / 1000; y += Y_Tick)
                    {
                        float py = YPos(plot, y);
                        g.DrawLine(gridPen, plot.Left, py, plot.Right, py);
                        string s = y.ToString("0.###");
                        SizeF sz = g.MeasureString(s, this.Font);
                        g.DrawString(s, this.Font, Brushes.Black, plot.Left - sz.Width - 2, py - sz.Height / 2);
                    }
                }
                // X grid every X_Tick samples.
                if ((1 < X_Num) && (0 < X_Tick))
                {
                    for (int k = 0; k < X_Num; k += X_Tick)
                    {
                        float px = XPos(plot, k);
                        g.DrawLine(gridPen, px, plot.Top, px, plot.Bottom);
                        g.DrawString(k.ToString(), this.Font, Brushes.Black, px - 4, plot.Bottom + 2);
                    }
                }
            }
            g.DrawRectangle(Pens.Black, plot);

            // Legend: "name [unit]" after a short line in the series colour.
            float lx = plot.Left;
            for (int i = 0; i < Series.Count; i++)
            {
                using (Pen pen = new Pen(Color.FromArgb(Series[i].Color), 2))
                {
                    g.DrawLine(pen, lx, 10 + nLegend / 2, lx + 20, 10 + nLegend / 2);
                }
                string s = Series[i].Name + (String.IsNullOrEmpty(Series[i].Unit) ? "" : " [" + Series[i].Unit + "]");
                g.DrawString(s, this.Font, Brushes.Black, lx + 24, 10 + nLegend / 2 - this.Font.Height / 2);
                lx += 24 + g.MeasureString(s, this.Font).Width + 16;
            }

            // Lines, clipped to the plot area.
            g.SetClip(plot);
            for (int i = 0; i < FData.Count; i++)
            {
                if (FData[i].Count < 2) continue;
                PointF[] pts = new PointF[FData[i].Count];
                for (int k = 0; k < FData[i].Count; k++)
                {
                    pts[k] = new PointF(XPos(plot, k), YPos(plot, FData[i][k]));
                }
                using (Pen pen = new Pen(Color.FromArgb(Series[i].Color), 2))
                {
                    g.DrawLines(pen, pts);
                }
            }
            g.ResetClip();
        }

        private float XPos(Rectangle plot, int k)
        {
            return plot.Left + (float)k * plot.Width / Math.Max(1, X_Num - 1);
        }

        private float YPos(Rectangle plot, double y)
        {
            return (float)(plot.Bottom - (y - Y_Min) / (Y_Max - Y_Min) * plot.Height);
        }
    }
}

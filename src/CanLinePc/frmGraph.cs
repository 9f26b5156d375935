using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CanLinePc
{
    // SKELETON: members only, filled in by its issue.
    public class frmGraph : Form
    {
        public class SERIES_INFO
        {
            public int CH;
            public string Name;
            public int Color;
            public string Unit;
            public int Index;
        }
        public int Num { get; set; }
        public int X_Rate { get; set; }
        public int X_Tick { get; set; }
        public int X_Num { get; set; }
        public double Y_Min { get; set; }
        public double Y_Max { get; set; }
        public double Y_Tick { get; set; }
        public List<SERIES_INFO> Series = new List<SERIES_INFO>();
        public void Start() { }
        public void Stop() { }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CanLinePc
{
    // SKELETON: members only, filled in by its issue.
    public class frmEditSignal : Form
    {
        public string SigName { get; set; }
        public int IdType { get; set; }
        public uint ID { get; set; }
        public int StartBit { get; set; }
        public int BitSize { get; set; }
        public bool Signed { get; set; }
        public int Endian { get; set; }
        public double BitScale { get; set; }
        public double Offset { get; set; }
        public string Unit { get; set; }
        public string Min { get; set; }
        public string Max { get; set; }
        public string Comment { get; set; }
        public int Mode { get; set; }
        public bool ReadOnly { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CanLinePc
{
    // SKELETON: members only, filled in by its issue.
    public class frmProgress : Form
    {
        public int MaxNum { get; set; }
        public int CurNum { get; set; }
        public bool CancelReq { get; set; }
        public int EndStatus { get; set; }
    }
}

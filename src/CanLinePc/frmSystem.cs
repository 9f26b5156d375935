using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CanLinePc
{
    // SKELETON: members only, filled in by its issue.
    public class frmSystem : Form
    {
        public frmSystem(ref CanLineCtrl cl) { }
        public bool PidOpen { get; set; }
        public string ProductID { get; set; }
        public int Language { get; set; }
    }
}

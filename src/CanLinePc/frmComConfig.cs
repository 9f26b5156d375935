using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CanLinePc
{
    // SKELETON: members only, filled in by its issue.
    public class frmComConfig : Form
    {
        public frmComConfig(ref CanLineProj prj) { }
        public int Mode { get; set; }
    }
}

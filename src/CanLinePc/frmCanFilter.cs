using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CanLinePc
{
    // SKELETON: members only, filled in by its issue.
    public class frmCanFilter : Form
    {
        public frmCanFilter(ref CanLineProj prj) { }
    }
}

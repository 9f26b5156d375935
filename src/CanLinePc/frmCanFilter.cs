/*
 * Edits a project's CAN ID-range filters for both channels, one grid per channel reached through
 * FdGrid and one row per filter. The constructor fills the rows from FPrj.FilterInfo. OK checks
 * every enabled row with CheckFilterRow and stops at the first failure. Only when all rows pass
 * does it set each row's FILTER_INFO from the grid, mark the project edited and close with OK.
 * Cancel closes without touching the project.
 */
namespace CanLinePc
{
    using System;
    using System.Windows.Forms;

    public partial class frmCanFilter : Form
    {
        #region Fields

        /// <summary>
        /// The project being edited
        /// </summary>
        private CanLineProj FPrj;

        /// <summary>
        /// Grid of CAN1 (index 0) and CAN2 (index 1).
        /// </summary>
        private DataGridView[] FdGrid = new DataGridView[CanLineCtrl.CAN_CHANNEL];

        #endregion

        #region Methods

        public frmCanFilter(ref CanLineProj prj)
        {
            this.InitializeComponent();
            this.FPrj = prj;
            this.FdGrid[0] = this.dGrid1;
            this.FdGrid[1] = this.dGrid2;
            for (int ch = 0; ch < CanLineCtrl.CAN_CHANNEL; ch++)
            {
                for (int i = 0; i < CanLineProj.FILTER_NUM; i++)
                {
                    CanLineProj.FILTER_INFO fi = this.FPrj.FilterInfo[ch, i];
                    // Cells are added in COLS order. Any IdType other than 1 shows as the first
                    // combo item (STD), and colIdType1's items serve both grids because their
                    // lists match.
                    this.FdGrid[ch].Rows.Add((i + 1).ToString(), fi.Enable, (string)this.colIdType1.Items[fi.IdType == 1 ? 1 : 0], fi.FromID, fi.ToID);
                }
            }
        }

        /// <summary>
        /// Checks one enabled filter row. Either ID may be blank (From then means 0, To the largest
        /// ID of the type). Returns the message to show, or null when the row is valid.
        /// Example: STD with From "700" and To "800" gives MsgInvalidToId (above 7FF).
        /// </summary>
        internal static string CheckFilterRow(int idType, string fromId, string toId)
        {
            // Any idType other than 1 is checked as an 11-bit ID, including -1 from an unmatched
            // combo value.
            uint max = (idType == 1 ? 0x1FFFFFFFu : 0x7FFu);
            uint from = 0, to = max;
            if ((fromId == "") && (toId == ""))
            {
                return Properties.Resources.MsgEnterFromOrToId;
            }
            // Example: EXT with From blank and To "100" keeps from at 0 and parses to as 0x100, so
            // the row is valid.
            if ((fromId != "") && ((GFuncs.UInt32TryParseHex(fromId, out from) == false) || (max < from)))
            {
                return Properties.Resources.MsgInvalidFromId;
            }
            if ((toId != "") && ((GFuncs.UInt32TryParseHex(toId, out to) == false) || (max < to)))
            {
                return Properties.Resources.MsgInvalidToId;
            }
            // Example: From "200" and To "100" both parse, but 0x100 < 0x200, so the range message
            // is returned.
            if (to < from)
            {
                return Properties.Resources.MsgInvalidIdRange;
            }
            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.dGrid1.EndEdit();
            this.dGrid2.EndEdit();
            // Every enabled row is checked first; the first failing row is selected and the
            // dialog stays open, so nothing is written.
            for (int ch = 0; ch < CanLineCtrl.CAN_CHANNEL; ch++)
            {
                for (int i = 0; i < CanLineProj.FILTER_NUM; i++)
                {
                    // Disabled rows are not checked, so their text is saved unvalidated by the
                    // loop below.
                    if (Convert.ToBoolean(this.FdGrid[ch][COLS.ENABLE, i].Value) == false) continue;
                    // IndexOf gives -1 for an empty or unknown cell value.
                    int idType = this.colIdType1.Items.IndexOf(this.FdGrid[ch][COLS.IDTYPE, i].Value);
                    // IDs are uppercased before checking, and the same form is what gets stored.
                    string msg = CheckFilterRow(idType, GFuncs.GridValue(ref this.FdGrid[ch], COLS.FROM, i).ToUpper(), GFuncs.GridValue(ref this.FdGrid[ch], COLS.TO, i).ToUpper());
                    if (msg != null)
                    {
                        this.tabControl1.SelectedIndex = ch;
                        this.FdGrid[ch].CurrentCell = this.FdGrid[ch][COLS.FROM, i];
                        MessageBox.Show(msg, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
            }
            for (int ch = 0; ch < CanLineCtrl.CAN_CHANNEL; ch++)
            {
                for (int i = 0; i < CanLineProj.FILTER_NUM; i++)
                {
                    CanLineProj.FILTER_INFO fi = this.FPrj.FilterInfo[ch, i];
                    fi.Enable = Convert.ToBoolean(this.FdGrid[ch][COLS.ENABLE, i].Value);
                    // Same mapping as the constructor: only combo index 1 is stored as 1.
                    fi.IdType = (this.colIdType1.Items.IndexOf(this.FdGrid[ch][COLS.IDTYPE, i].Value) == 1 ? 1 : 0);
                    fi.FromID = GFuncs.GridValue(ref this.FdGrid[ch], COLS.FROM, i).ToUpper();
                    fi.ToID = GFuncs.GridValue(ref this.FdGrid[ch], COLS.TO, i).ToUpper();
                }
            }
            // Edited is set whenever validation passes, even if no value changed.
            this.FPrj.Edited = true;
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        /// <summary>
        /// These indices follow the column order of both grids and of the constructor's Rows.Add.
        /// </summary>
        public class COLS
        {
            public const int NO = 0;
            public const int ENABLE = 1;
            public const int IDTYPE = 2;
            public const int FROM = 3;
            public const int TO = 4;
        }
    }
}

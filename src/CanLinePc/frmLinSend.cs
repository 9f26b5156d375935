/*
 * Edits the twenty LIN transmit boxes of the project and drives their transmission through
 * FCanLine. The first tab's grid holds one row per box (ID, DLC, eight hex data bytes, checksum
 * type, interval and enable flags, time) and switches between a master layout and a slave layout;
 * Start sends every box once and then starts interval, schedule or slave operation, and Stop ends
 * it. The second tab lists the LIN signals whose ID matches a box, and changing a signal's
 * physical value rewrites that box's data bytes in the first grid. Application.Idle polls the bus
 * status to keep the buttons and the running flag IntervalF in step with the device. Grid contents
 * reach FPrj only at save points: leaving the signal tab, and closing while FbEdited is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace CanLinePc
{
    public partial class frmLinSend : Form
    {
        /// <summary>
        /// Column indexes of dGrid, in the same order as the designer's Columns.AddRange list
        /// (Column001 is NUMBER, Column1 is ENABLE, Column013 is TIME and so on). Every dGrid
        /// access below goes through these constants, so reordering the designer list needs this
        /// table changed in step.
        /// </summary>
        public class COLS
        {
            public const int NUMBER = 0;
            public const int ENABLE = 1;
            public const int ID = 2;
            public const int DLC = 3;
            public const int D0 = 4;
            public const int D1 = 5;
            public const int D2 = 6;
            public const int D3 = 7;
            public const int D4 = 8;
            public const int D5 = 9;
            public const int D6 = 10;
            public const int D7 = 11;
            public const int SUM_TYPE = 12;
            public const int SEND = 13;
            public const int UPDATE = 14;
            public const int INTERVAL = 15;
            public const int TIME = 16;
        }

        /// <summary>
        /// Column indexes of dGrid2 in the designer's AddRange order. UPDATE, DOWN and UP are
        /// button columns; INDEX holds the signal's position in the LIN list of FPrj.Signals and is
        /// read back by UpdateSignal and btnSignalDetails_Click.
        /// </summary>
        public class COLS2
        {
            public const int NUMBER = 0;
            public const int ID = 1;
            public const int NAME = 2;
            public const int VALUE = 3;
            public const int UNIT = 4;
            public const int UPDATE = 5;
            public const int DOWN = 6;
            public const int UP = 7;
            public const int STEP = 8;
            public const int MIN = 9;
            public const int MAX = 10;
            public const int INDEX = 11;
        }

        /// <summary>
        /// Editing control that currently has the hex key filter attached (ID and D0 to D7 cells).
        /// It is remembered so dGrid_CellEndEdit can detach the handler; the grid can hand the same
        /// editing control to a later cell, where a leftover handler would filter the wrong column
        /// and handlers would pile up.
        /// </summary>
        DataGridViewTextBoxEditingControl FdGridTextBox1 = null;
        /// <summary>
        /// Editing control carrying the digits-only filter for the TIME column, detached again in
        /// dGrid_CellEndEdit for the same reason as FdGridTextBox1.
        /// </summary>
        DataGridViewTextBoxEditingControl FdGridTextBox2 = null;
        /// <summary>
        /// Editing control carrying the decimal filter for the VALUE and STEP cells of dGrid2,
        /// detached in dGrid2_CellEndEdit.
        /// </summary>
        DataGridViewTextBoxEditingControl FdGridTextBox3 = null;

        /// <summary>
        /// Set while LoadGrid2 rebuilds dGrid2 and while a details window is being shown;
        /// dGrid2_SelectionChanged returns early while it is set, so selection moves caused by
        /// those steps do not reopen the details window.
        /// </summary>
        private bool bLoad = false;

        /// <summary>
        /// Device link: its LinStatus and LinScheduleEnd are polled, and clLinSend, clLinSendStart
        /// and clLinSendStop carry every transmit request this form makes.
        /// </summary>
        private CanLineCtrl FCanLine;
        /// <summary>
        /// Becomes the MdiParent of the signal details window; may be null when the constructor's
        /// default is used.
        /// </summary>
        private frmMain FfrmMain;
        /// <summary>
        /// The one open read-only signal details window, or null. btnSignalDetails_Click replaces
        /// it and frmEditSignal_FormClosed disposes it and resets it to null.
        /// </summary>
        private frmEditSignal FfrmEditSignal;
        /// <summary>
        /// Project data read by LoadGrid and LoadGrid2 and written back only by SaveGrid and
        /// SaveGrid2, each of which also sets FPrj.Edited.
        /// </summary>
        private CanLineProj FPrj;

        /// <summary>
        /// Tab index seen before the latest change, so tabControl1_SelectedIndexChanged can tell
        /// that the signal tab (index 1) is being left and must be saved.
        /// </summary>
        int TmpTabIndex = 0;
        /// <summary>
        /// True while a started transmission runs. btnStart_Click sets it after clLinSendStart
        /// succeeds; btnStop_Click and Application_Idle (bus-off or schedule end) clear it. While
        /// set, Start is disabled and the mode controls are locked.
        /// </summary>
        private bool IntervalF = false;
        /// <summary>
        /// Unsaved-edit flag set by the grid, radio button and text handlers;
        /// frmLinSend_FormClosing saves only when it is set.
        /// </summary>
        bool FbEdited = false;

        /// <summary>
        /// Stores the device link, project and main form; the grids are filled later, in
        /// frmLinSend_Load, once the handle exists.
        /// </summary>
        public frmLinSend(ref CanLineCtrl cl, ref CanLineProj prj, frmMain main = null)
        {
            InitializeComponent();

            FCanLine = cl;
            FPrj = prj;
            FfrmMain = main;
        }
      
        /// <summary>
        /// Prepares both grids, fills the first one from the project and starts idle polling;
        /// layout of dGrid is suspended so its twenty rows are laid out once.
        /// </summary>
        private void frmLinSend_Load(object sender, EventArgs e)
        {
            dGrid.SuspendLayout();
            try
            {
                // The combo items made here must exist before LoadGrid writes DLC text and
                // Column2.Items[0] or [1] into the cells, or the combo cells would hold values
                // outside their item lists.
                InitDataGrid1();
                InitDataGrid2();

                LoadGrid();
                // LoadGrid's cell writes and radio button checks run through handlers that set
                // FbEdited, so it is cleared here; otherwise a form that was only opened would be
                // saved on close.
                FbEdited = false;

                // Removed again in frmLinSend_FormClosing so the handler does not keep running
                // against a closed form.
                Application.Idle += Application_Idle;
            }
            finally
            {
                dGrid.ResumeLayout();
            }
        }

        // On closing, not closed: Mono disposes an MDI child, grids included, before FormClosed.
        private void frmLinSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A transmission still running is stopped first; the result of the stop call is not
            // checked here.
            if (IntervalF)
            {
                FCanLine.clLinSendStop();
            }

            if (FbEdited)
            {
                FbEdited = false;
                SaveGrid();
                // The signal page is filled only when opened and saved when left.
                if (tabControl1.SelectedIndex == 1) SaveGrid2();
            }

            if (FfrmEditSignal != null)
            {
                // Closing the details window raises frmEditSignal_FormClosed, which disposes it
                // and resets FfrmEditSignal.
                FfrmEditSignal.Close();
            }

            Application.Idle -= Application_Idle;
        }

        /// <summary>
        /// Runs whenever the message queue empties and reconciles the form with the device state.
        /// On bus-off both buttons are disabled and any running state is dropped; otherwise Start
        /// and Stop follow IntervalF, and a finished schedule ends the running state. The mode
        /// controls, error label and signal grid highlight are then refreshed from the result.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (FCanLine.LinStatus == LIN_STATUS.BUSOFF)
            {
                btnStart.Enabled = false;
                btnStop.Enabled = false;

                // After bus-off the device no longer transmits, so the grid returns to its idle
                // look: SEND captions revert to "Send", and both INTERVAL and ENABLE are unlocked
                // because either the master or the slave start may have locked one of them.
                if (IntervalF)
                {
                    for (int i = 0; i < dGrid.Rows.Count; i++)
                    {
                        dGrid[COLS.SEND, i].Value = "Send";
                    }
                    dGrid.Columns[COLS.INTERVAL].ReadOnly = false;
                    dGrid.Columns[COLS.ENABLE].ReadOnly = false;
                    IntervalF = false;
                }
            }
            else
            {
                btnStart.Enabled = !IntervalF;
                btnStop.Enabled = IntervalF;

                // LinScheduleEnd reports a finished run (for example a schedule whose repeat count
                // ran out); only the master-side INTERVAL column is unlocked here, the ENABLE
                // column is left as it is.
                if (IntervalF && FCanLine.LinScheduleEnd)
                {
                    for (int i = 0; i < dGrid.Rows.Count; i++)
                    {
                        dGrid[COLS.SEND, i].Value = "Send";
                    }
                    dGrid.Columns[COLS.INTERVAL].ReadOnly = false;
                    IntervalF = false;
                }
            }
            // Mode and send-type selection and the repeat count are frozen while running, so the
            // settings handed to clLinSendStart cannot change underneath the running transmission.
            radioButton1.Enabled = !IntervalF;
            radioButton2.Enabled = !IntervalF;
            pnlSendType.Enabled = txbRepeCount.Enabled = !IntervalF;

            // Shown only for TX_ERROR; any other status hides it again on the next idle pass.
            lblTxError.Visible = FCanLine.LinStatus == LIN_STATUS.TX_ERROR;

            // Forces dGrid2 to repaint on each idle pass so dGrid2_CellPainting re-evaluates the
            // yellow highlight whenever IntervalF or the bus status changes.
            dGrid2.Refresh();
        }

        #region ======  DataGridView1 CONTROL ======
        /// <summary>
        /// Sets up the fixed look and items of the box grid. The DLC combo gets "0" to "8"; the
        /// checksum combo gets "Classic" then "Enhanced", and SaveGrid treats item index 1 as
        /// enhanced while the send paths compare against the text "Classic".
        /// </summary>
        private void InitDataGrid1()
        {
            for (int i = 0; i <= 8; i++)
            {
                Column003.Items.Add(i.ToString());
            }
            Column2.Items.Add("Classic");
            Column2.Items.Add("Enhanced");

            Type dgvType = typeof(DataGridView);
            // DoubleBuffered is a protected property of DataGridView, so it is set through
            // reflection to reduce flicker while many cell styles are repainted.
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dGrid, true, null);
            dGrid.MultiSelect = true;
            dGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dGrid.AllowUserToResizeColumns = false;
            dGrid.AllowUserToResizeRows = false;
            dGrid.ScrollBars = ScrollBars.Both;
            dGrid.Rows.Clear();
            dGrid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGrid.EnableHeadersVisualStyles = false;
            dGrid.RowTemplate.Height = 28;
            dGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            // Sorting is turned off on every column because the row position is the box number
            // used as TxBoxNo and as the index into FPrj.LinSend.
            for (int c = 0; c < dGrid.ColumnCount; c++)
            {
                dGrid.Columns[c].Resizable = DataGridViewTriState.False;
                dGrid.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;

                dGrid.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dGrid.Columns[c].HeaderCell.Style.WrapMode = DataGridViewTriState.True;
            }

            dGrid.Columns[COLS.NUMBER].ReadOnly = true;
            dGrid.Columns[COLS.NUMBER].DefaultCellStyle.BackColor = SystemColors.Control;

            // Exactly twenty rows, matching the twenty FPrj.LinSend entries that LoadGrid and
            // SaveGrid index by row and the bool[20] enable arrays built in btnStart_Click.
            dGrid.RowCount = 20;
        }

        #endregion

        #region ======  DataGridView2 CONTROL ======
        /// <summary>
        /// Sets up the signal grid: every column is read-only with a button-face background except
        /// VALUE and STEP, which are editable, white and right aligned.
        /// </summary>
        private void InitDataGrid2()
        {
            Type dgvType = typeof(DataGridView);
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dGrid2, true, null);
            dGrid2.MultiSelect = true;
            dGrid2.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dGrid2.AllowUserToResizeColumns = false;
            dGrid2.AllowUserToResizeRows = false;
            dGrid2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            dGrid2.Rows.Clear();
            dGrid2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGrid2.EnableHeadersVisualStyles = false;
            dGrid2.ColumnHeadersHeight = 36;
            dGrid2.RowTemplate.Height = 28;
            dGrid2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dGrid2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            // MIN, MAX and clamped VALUE cells hold decimal objects, so with the invariant culture
            // they display with a '.' separator whatever the system locale is.
            dGrid2.DefaultCellStyle.FormatProvider = CultureInfo.InvariantCulture;

            for (int c = 0; c < dGrid2.ColumnCount; c++)
            {
                dGrid2.Columns[c].ReadOnly = true;
                dGrid2.Columns[c].Resizable = DataGridViewTriState.True;
                dGrid2.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;

                dGrid2.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dGrid2.Columns[c].HeaderCell.Style.WrapMode = DataGridViewTriState.True;

                dGrid2.Columns[c].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
            }
            dGrid2.Columns[COLS2.VALUE].ReadOnly = false;
            dGrid2.Columns[COLS2.VALUE].DefaultCellStyle.BackColor = Color.White;
            dGrid2.Columns[COLS2.VALUE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dGrid2.Columns[COLS2.STEP].ReadOnly = false;
            dGrid2.Columns[COLS2.STEP].DefaultCellStyle.BackColor = Color.White;
            dGrid2.Columns[COLS2.STEP].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dGrid2.Columns[COLS2.NAME].DefaultCellStyle.Alignment =
            dGrid2.Columns[COLS2.UNIT].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleLeft;

            dGrid2.Columns[COLS2.MIN].DefaultCellStyle.Alignment =
            dGrid2.Columns[COLS2.MAX].DefaultCellStyle.Alignment =
            dGrid2.Columns[COLS2.STEP].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Attaches a key filter to the text editor of the cell being edited: hex characters for ID
        /// and D0 to D7, digits for TIME. Other text columns get no filter, and combo and checkbox
        /// editors are skipped by the type check.
        /// </summary>
        private void dGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var gv = (DataGridView)sender;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Operator precedence makes this "(D0..D7 range) or ID column", i.e. the ten
                // hex-valued columns.
                if (COLS.D0 <= gv.CurrentCell.ColumnIndex && gv.CurrentCell.ColumnIndex <= COLS.D7 || gv.CurrentCell.ColumnIndex == COLS.ID)
                {
                    FdGridTextBox1 = (DataGridViewTextBoxEditingControl)e.Control;
                    FdGridTextBox1.KeyPress += dataGridViewTextBox_KeyPress1;
                }
                else if (gv.CurrentCell.ColumnIndex == COLS.TIME)
                {
                    FdGridTextBox2 = (DataGridViewTextBoxEditingControl)e.Control;
                    FdGridTextBox2.KeyPress += dataGridViewTextBox_KeyPress2;
                }
            }
        }

        /// <summary>
        /// Accepts what GFuncs.IsKeyCharUInt accepts plus A to F, converts a to f to upper case and
        /// swallows every other key. Typing "3c" therefore leaves "3C" in the cell.
        /// </summary>
        private void dataGridViewTextBox_KeyPress1(object sender, KeyPressEventArgs e)
        {
            if (GFuncs.IsKeyCharUInt(e) || ('A' <= e.KeyChar && e.KeyChar <= 'F'))
            {
                //（0～9, A～F）
            }
            else if ('a' <= e.KeyChar && e.KeyChar <= 'f')
            {
                // a～f → A～F
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Digits-only filter for the TIME column; any key GFuncs.IsKeyCharUInt rejects is
        /// swallowed.
        /// </summary>
        private void dataGridViewTextBox_KeyPress2(object sender, KeyPressEventArgs e)
        {
            if (GFuncs.IsKeyCharUInt(e))
            {
                //（0～9）
            }
            else
            {
                e.Handled = true;
            }
        }

        //========================================================================
        // DataGridView1 CellEndEdit
        //========================================================================
        private void dGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {   
            // Whichever filter was attached when editing began is removed and its reference
            // cleared, so the next EditingControlShowing starts from a control without handlers.
            if (FdGridTextBox1 != null)
            {
                FdGridTextBox1.KeyPress -= dataGridViewTextBox_KeyPress1;
                FdGridTextBox1 = null;
            }
            if (FdGridTextBox2 != null)
            {
                FdGridTextBox2.KeyPress -= dataGridViewTextBox_KeyPress2;
                FdGridTextBox2 = null;
            }
        }

        /// <summary>
        /// Shared by both master/slave radio buttons, so it runs for the button being unchecked as
        /// well as the one being checked; whichever is checked decides the layout. Master shows
        /// SEND, INTERVAL and TIME plus the send-type and repeat panels; slave shows ENABLE and
        /// UPDATE instead.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                dGrid.Columns[COLS.SEND].Visible =
                dGrid.Columns[COLS.INTERVAL].Visible =
                dGrid.Columns[COLS.TIME].Visible = true;
                dGrid.Columns[COLS.ENABLE].Visible =
                dGrid.Columns[COLS.UPDATE].Visible = false;

                pnlSendType.Visible = pnlStep.Visible = true;
            }
            else if (radioButton2.Checked)
            {
                dGrid.Columns[COLS.SEND].Visible =
                dGrid.Columns[COLS.INTERVAL].Visible =
                dGrid.Columns[COLS.TIME].Visible = false;
                dGrid.Columns[COLS.ENABLE].Visible =
                dGrid.Columns[COLS.UPDATE].Visible = true;

                pnlSendType.Visible = pnlStep.Visible = false;
            }
            // Cell colours depend on the mode, so every row is recoloured after the layout switch.
            GridEnable();
            FbEdited = true;
        }

        /// <summary>
        /// Recolours every row to show which cells matter in the current mode; it changes only
        /// ForeColor and BackColor, never ReadOnly, so greyed cells stay editable. Each row's DLC,
        /// INTERVAL and ENABLE cells must already hold values, since int.Parse and bool.Parse are
        /// applied to them directly.
        /// </summary>
        private void GridEnable()
        {
            if (radioButton1.Checked)
            {
                for (int i = 0; i < dGrid.Rows.Count; i++)
                {
                    // DLC is a combo of "0" to "8", so it parses directly; INTERVAL holds a bool
                    // whose ToString is "True" or "False".
                    int dlc = int.Parse(dGrid[COLS.DLC, i].Value.ToString());
                    bool interval = bool.Parse(dGrid[COLS.INTERVAL, i].Value.ToString());

                    // ID
                    dGrid[COLS.ID, i].Style.ForeColor = Color.Black;
                    dGrid[COLS.ID, i].Style.BackColor = Color.White;

                    // INTERVAL
                    if (interval)
                    {
                        dGrid[COLS.INTERVAL, i].Style.ForeColor = Color.Black;
                        dGrid[COLS.INTERVAL, i].Style.BackColor = Color.White;

                        dGrid[COLS.TIME, i].Style.ForeColor = Color.Black;
                        dGrid[COLS.TIME, i].Style.BackColor = Color.White;
                    }
                    else
                    {
                        dGrid[COLS.INTERVAL, i].Style.ForeColor = Color.Silver;
                        dGrid[COLS.INTERVAL, i].Style.BackColor = SystemColors.Control;

                        dGrid[COLS.TIME, i].Style.ForeColor = Color.Silver;
                        dGrid[COLS.TIME, i].Style.BackColor = SystemColors.Control;
                    }

                    // DATA
                    for (int j = 0; j < 8; j++)
                    {
                        // Bytes beyond the DLC are greyed: with DLC 3, D0 to D2 are black on white
                        // and D3 to D7 are silver on the control colour.
                        if (dlc > j)
                        {
                            dGrid[COLS.D0 + j, i].Style.ForeColor = Color.Black;
                            dGrid[COLS.D0 + j, i].Style.BackColor = Color.White;
                        }
                        else
                        {
                            dGrid[COLS.D0 + j, i].Style.ForeColor = Color.Silver;
                            dGrid[COLS.D0 + j, i].Style.BackColor = SystemColors.Control;
                        }
                    }

                    // SUM TYPE
                    if (dlc == 0)
                    {
                        dGrid[COLS.SUM_TYPE, i].Style.ForeColor = Color.Silver;
                        dGrid[COLS.SUM_TYPE, i].Style.BackColor = SystemColors.Control;
                    }
                    else
                    {
                        dGrid[COLS.SUM_TYPE, i].Style.ForeColor = Color.Black;
                        dGrid[COLS.SUM_TYPE, i].Style.BackColor = Color.White;
                    }

                }
            }
            else if (radioButton2.Checked)
            {
                for (int i = 0; i < dGrid.Rows.Count; i++)
                {
                    // In slave mode a disabled box greys its ENABLE and ID cells and all eight
                    // data bytes whatever its DLC; an enabled box greys only the bytes beyond its
                    // DLC.
                    bool enable = bool.Parse(dGrid[COLS.ENABLE, i].Value.ToString());
                    int dlc = int.Parse(dGrid[COLS.DLC, i].Value.ToString());

                    // ENABLE 
                    if (enable)
                    {
                        dGrid[COLS.ENABLE, i].Style.ForeColor = Color.Black;
                        dGrid[COLS.ENABLE, i].Style.BackColor = Color.White;

                        dGrid[COLS.ID, i].Style.ForeColor = Color.Black;
                        dGrid[COLS.ID, i].Style.BackColor = Color.White;
                    }
                    else
                    {
                        dGrid[COLS.ENABLE, i].Style.ForeColor = Color.Silver;
                        dGrid[COLS.ENABLE, i].Style.BackColor = SystemColors.Control;

                        dGrid[COLS.ID, i].Style.ForeColor = Color.Silver;
                        dGrid[COLS.ID, i].Style.BackColor = SystemColors.Control;
                    }

                    // DATA
                    for (int j = 0; j < 8; j++)
                    {
                        if (enable)
                        {
                            if (dlc > j)
                            {
                                dGrid[COLS.D0 + j, i].Style.ForeColor = Color.Black;
                                dGrid[COLS.D0 + j, i].Style.BackColor = Color.White;
                            }
                            else
                            {
                                dGrid[COLS.D0 + j, i].Style.ForeColor = Color.Silver;
                                dGrid[COLS.D0 + j, i].Style.BackColor = SystemColors.Control;
                            }
                        }
                        else
                        {
                            dGrid[COLS.D0 + j, i].Style.ForeColor = Color.Silver;
                            dGrid[COLS.D0 + j, i].Style.BackColor = SystemColors.Control;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Routes button clicks in the box grid: SEND (visible only in master layout) goes to
        /// MasterSend and UPDATE (visible only in slave layout) goes to SlaveSend. Header clicks
        /// carry row index -1 and are ignored.
        /// </summary>
        private void dGrid1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int c = e.ColumnIndex;
            int r = e.RowIndex;

            if (r < 0) return;

            if (c == COLS.SEND)
            {
                MasterSend(r);
            }
            else if (c == COLS.UPDATE)
            {
                SlaveSend(r);
            }
        }

        /// <summary>
        /// Sends one box as master from the cells of row r. Bus-off is reported to the user and
        /// nothing is sent; a false result from clLinSend is also reported.
        /// </summary>
        private void MasterSend(int r)
        {
            if (FCanLine.LinStatus == LIN_STATUS.BUSOFF)
            {
                MessageBox.Show(Properties.Resources.MsgCannotSendBusOff, 
                                Properties.Resources.MsgError, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
                return;
            }

            LIN_SEND tx = new LIN_SEND();
            // The SEND caption reads "Update" only while running, for rows btnStart_Click
            // relabelled, so a click on such a row goes out with TxType 1; the idle caption "Send"
            // gives TxType 0.
            tx.TxType = dGrid[COLS.SEND, r].Value.ToString() == "Update" ? (byte)1 : (byte)0;
            tx.TxBoxNo = (byte)r;
            tx.Time = uint.Parse(GFuncs.GridValue(ref dGrid, COLS.TIME, r));
            // ID and data cells have been normalised to two hex digits by dGrid_CellValueChanged,
            // so base-16 byte conversion is expected to succeed here.
            tx.ID = Convert.ToByte(GFuncs.GridValue(ref dGrid, COLS.ID, r), 16);
            tx.Dlc = byte.Parse(GFuncs.GridValue(ref dGrid, COLS.DLC, r));
            for (int i = 0; i < 8; i++)
            {
                tx.Data[i] = Convert.ToByte(GFuncs.GridValue(ref dGrid, COLS.D0 + i, r), 16);
            }
            // Checksum type 0 only for the exact text "Classic", 1 for anything else.
            tx.SumType = GFuncs.GridValue(ref dGrid, COLS.SUM_TYPE, r) == "Classic" ? (byte)0 : (byte)1;

            if (!FCanLine.clLinSend(tx))
            {
                MessageBox.Show(Properties.Resources.MsgLinSendError,
                                Properties.Resources.MsgError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends one box as slave response data with TxType 1 and no Time. Unlike MasterSend it
        /// returns silently on bus-off, and it refuses a box whose DLC is "0".
        /// </summary>
        private void SlaveSend(int r)
        {
            if (FCanLine.LinStatus == LIN_STATUS.BUSOFF) return;
           
            // A slave box with DLC 0 is rejected and the current cell is moved to its DLC cell so
            // the user lands on the value to correct.
            if (GFuncs.GridValue(ref dGrid, COLS.DLC, r) == "0")
            {
                MessageBox.Show(Properties.Resources.MsgSlaveModeDlc, 
                                Properties.Resources.MsgError, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
                dGrid.Focus();
                dGrid.CurrentCell = dGrid[COLS.DLC, r];
            }
            else
            {
                LIN_SEND tx = new LIN_SEND();
                tx.TxType = 1;
                tx.TxBoxNo = (byte)r;
                tx.ID = Convert.ToByte(GFuncs.GridValue(ref dGrid, COLS.ID, r), 16);
                tx.Dlc = byte.Parse(GFuncs.GridValue(ref dGrid, COLS.DLC, r));
                for (int i = 0; i < 8; i++)
                {
                    tx.Data[i] = Convert.ToByte(GFuncs.GridValue(ref dGrid, COLS.D0 + i, r), 16);
                }
                tx.SumType = GFuncs.GridValue(ref dGrid, COLS.SUM_TYPE, r) == "Classic" ? (byte)0 : (byte)1;

                if (!FCanLine.clLinSend(tx))
                {
                    MessageBox.Show(Properties.Resources.MsgLinSendError, 
                                    Properties.Resources.MsgError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Normalises a changed cell of the box grid, recolours the grid and marks the form edited.
        /// It also runs for programmatic writes (LoadGrid, UpdateSignal), so those values get the
        /// same normalisation.
        /// </summary>
        private void dGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var gv = (DataGridView)sender;
            int c = e.ColumnIndex;
            int r = e.RowIndex;

            if (0 > c || 0 > r) return;

            // Mono raises CellValueChanged for any new reference, even an equal one, so the
            // normalized texts written back below are interned to end the re-entry.
            if (c == COLS.ID)
            {
                uint id;
                if (GFuncs.UInt32TryParseHex(GFuncs.GridValue(ref gv, c, r), out id))
                {
                    // The ID is masked to six bits: typed "7F" becomes 0x7F & 0x3F = 0x3F, shown
                    // "3F"; "40" becomes "00". Unparseable text is replaced by "3C".
                    gv[c, r].Value = string.Intern((id & 0x3F).ToString("X2"));
                }
                else gv[c, r].Value = "3C";
            }
            else if (COLS.D0 <= c && c <= COLS.D7)
            {
                uint data;
                if (GFuncs.UInt32TryParseHex(GFuncs.GridValue(ref gv, c, r), out data))
                {
                    // A data byte keeps its low eight bits: a pasted "1A5" becomes 0x1A5 & 0xFF =
                    // 0xA5, shown "A5"; unparseable text becomes "00".
                    gv[c, r].Value = string.Intern((data & 0xFF).ToString("X2"));
                }
                else gv[c, r].Value = "00";
            }
            else if (c == COLS.TIME)
            {
                // TIME text is rewritten as its plain decimal form (for example "0050" becomes
                // "50"); text uint.TryParse rejects is replaced by "1000".
                uint time = 1000;
                if (uint.TryParse(GFuncs.GridValue(ref gv, c, r), out time))
                {
                    gv[c, r].Value = string.Intern(time.ToString());
                }
                else gv[c, r].Value = "1000"; 
            }

            // Any change to DLC, ENABLE or INTERVAL alters which cells are greyed, so every row is
            // recoloured after each change.
            GridEnable();

            FbEdited = true;
        }

        // Cell値変更直後に Cell_ValueChanged イベントを発生させる
        private void dGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // ENABLE and INTERVAL are checkboxes and DLC is a combo; their values normally commit
            // only when the cell is left. Committing on the dirty notification raises
            // CellValueChanged at the click itself, so greying follows immediately.
            if ((dGrid.CurrentCellAddress.X == COLS.ENABLE ||
                 dGrid.CurrentCellAddress.X == COLS.INTERVAL ||
                 dGrid.CurrentCellAddress.X == COLS.DLC) &&
                 dGrid.IsCurrentCellDirty)
            {
                dGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// True as soon as any row's checkbox in column ColNo is checked, false when none is; the
        /// cells must hold bool values.
        /// </summary>
        private bool IsChek(ref DataGridView dgv, int ColNo)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (bool.Parse(dgv[ColNo, i].Value.ToString())) return true;
            }
            return false;
        }

        /// <summary>
        /// Starts continuous transmission. Master mode needs at least one INTERVAL box checked,
        /// slave mode at least one ENABLE box. Every box's contents are first sent with clLinSend,
        /// then clLinSendStart gets the mode code and a per-box enable array; only when start
        /// succeeds are the relevant columns locked and IntervalF set.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                // MASTER
                if (!IsChek(ref dGrid, COLS.INTERVAL))
                {
                    // The same empty selection gives a schedule or an interval wording depending
                    // on the selected send type.
                    if (rdoSchedule.Checked)
                    {
                        MessageBox.Show(Properties.Resources.MsgScheduleNotEnabled, 
                                        Properties.Resources.MsgError, 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.MsgIntervalNotEnabled,
                                        Properties.Resources.MsgError,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // All twenty boxes are loaded with TxType 1, including rows not enabled,
                    // before the start call; the first failing box shows an error and returns
                    // without starting.
                    for (int r = 0; r < dGrid.Rows.Count; r++)
                    {
                        LIN_SEND tx = new LIN_SEND();
                        tx.TxType = 1;
                        tx.TxBoxNo = (byte)r;
                        tx.Time = uint.Parse(GFuncs.GridValue(ref dGrid, COLS.TIME, r));
                        tx.ID = Convert.ToByte(GFuncs.GridValue(ref dGrid, COLS.ID, r), 16);
                        tx.Dlc = byte.Parse(GFuncs.GridValue(ref dGrid, COLS.DLC, r));
                        for (int i = 0; i < 8; i++)
                        {
                            tx.Data[i] = Convert.ToByte(GFuncs.GridValue(ref dGrid, COLS.D0 + i, r), 16);
                        }
                        tx.SumType = GFuncs.GridValue(ref dGrid, COLS.SUM_TYPE, r) == "Classic" ? (byte)0 : (byte)1;
                        
                        if (!FCanLine.clLinSend(tx))
                        {
                            MessageBox.Show(Properties.Resources.MsgSendDataUpdateError, 
                                            Properties.Resources.MsgError, 
                                            MessageBoxButtons.OK, 
                                            MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // Twenty entries, one per row; RowCount is fixed at 20 by InitDataGrid1.
                    var enable = new bool[20];
                    for (int r = 0; r < dGrid.Rows.Count; r++)
                    {
                        enable[r] = bool.Parse(dGrid[COLS.INTERVAL, r].Value.ToString());
                    }

                    // Text that ToIntDef cannot parse gives 0. The cast keeps the low sixteen
                    // bits, so 70000 becomes 70000 − 65536 = 4464.
                    UInt16 repe = (UInt16)GFuncs.ToIntDef(txbRepeCount.Text, 0);

                    // Mode code 2 for schedule and 0 for interval; the slave start below uses 1.
                    if (!FCanLine.clLinSendStart(rdoSchedule.Checked ? (byte)2 : (byte)0, enable, repe))
                    {
                        string szMsg = rdoSchedule.Checked ? Properties.Resources.MsgScheduleSendStartError : Properties.Resources.MsgIntervalSendStartError;
                        MessageBox.Show(szMsg, 
                                        Properties.Resources.MsgError, 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Error);
                    }
                    else
                    {
                        // INTERVAL is locked so the enable set the device runs with stays the one
                        // shown, and the SEND captions of enabled rows become "Update" so a later
                        // click in MasterSend goes out with TxType 1.
                        dGrid.Columns[COLS.INTERVAL].ReadOnly = true;
                        // 送信中の行のボタンを Update にする
                        for (int i = 0; i < dGrid.Rows.Count; i++)
                        {
                            if (enable[i])
                            {
                                dGrid[COLS.SEND, i].Value = "Update";
                            }
                        }
                        IntervalF = true;
                    }
                }
            }
            else
            {
                // SLAVE
                if (!IsChek(ref dGrid, COLS.ENABLE))
                {
                    MessageBox.Show(Properties.Resources.MsgEnableNotChecked, 
                                    Properties.Resources.MsgError, 
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else
                {
                    // Check DLC
                    for (int r = 0; r < dGrid.Rows.Count; r++)
                    {
                        if (bool.Parse(dGrid[COLS.ENABLE, r].Value.ToString()))
                        {
                            if (GFuncs.GridValue(ref dGrid, COLS.DLC, r) == "0")
                            {
                                MessageBox.Show(Properties.Resources.MsgSlaveModeDlc,
                                                Properties.Resources.MsgError,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                dGrid.Focus();
                                dGrid.CurrentCell = dGrid[COLS.DLC, r];
                                return;
                            }
                        }
                    }

                    // All twenty boxes are loaded with their data, enabled or not, before slave
                    // operation starts; a failure aborts the start.
                    for (int r = 0; r < dGrid.Rows.Count; r++)
                    {
                        LIN_SEND tx = new LIN_SEND();
                        tx.TxType = 1;
                        tx.TxBoxNo = (byte)r;
                        tx.ID = Convert.ToByte(GFuncs.GridValue(ref dGrid, COLS.ID, r), 16);
                        tx.Dlc = byte.Parse(GFuncs.GridValue(ref dGrid, COLS.DLC, r));
                        for (int i = 0; i < 8; i++)
                        {
                            tx.Data[i] = Convert.ToByte(GFuncs.GridValue(ref dGrid, COLS.D0 + i, r), 16);
                        }
                        tx.SumType = GFuncs.GridValue(ref dGrid, COLS.SUM_TYPE, r) == "Classic" ? (byte)0 : (byte)1;

                        if (!FCanLine.clLinSend(tx))
                        {
                            MessageBox.Show(Properties.Resources.MsgSendDataUpdateError, 
                                            Properties.Resources.MsgError, 
                                            MessageBoxButtons.OK, 
                                            MessageBoxIcon.Error);
                            return;
                        }
                    }

                    var enable = new bool[20];
                    for (int r = 0; r < dGrid.Rows.Count; r++)
                    {
                        enable[r] = bool.Parse(dGrid[COLS.ENABLE, r].Value.ToString());
                    }

                    // Slave start with mode code 1 and repeat count 0; the repeat-count box is not
                    // used in this mode.
                    if (!FCanLine.clLinSendStart(1, enable, 0))
                    {
                        MessageBox.Show(Properties.Resources.MsgSlaveModeStartError, 
                                        Properties.Resources.MsgError, 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Error);
                    }
                    else
                    {
                        // ENABLE is locked while running; Application_Idle or btnStop_Click unlock
                        // it again.
                        dGrid.Columns[COLS.ENABLE].ReadOnly = true;
                        IntervalF = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stops transmission. In master mode the grid is returned to its idle state only when
        /// clLinSendStop succeeds; in slave mode the failure is reported but ENABLE is unlocked and
        /// IntervalF cleared either way.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                // MASTER
                if (!FCanLine.clLinSendStop())
                {
                    string szMsg = rdoSchedule.Checked ? Properties.Resources.MsgScheduleSendStopError : Properties.Resources.MsgIntervalSendStopError;
                    MessageBox.Show(szMsg, 
                                    Properties.Resources.MsgError, 
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else
                {
                    dGrid.Columns[COLS.INTERVAL].ReadOnly = false;

                    for (int i = 0; i < dGrid.Rows.Count; i++)
                    {
                        dGrid[COLS.SEND, i].Value = "Send";
                    }
                    IntervalF = false;
                }
            }
            else
            {
                // SLAVE
                if (!FCanLine.clLinSendStop())
                {
                    MessageBox.Show(Properties.Resources.MsgSlaveModeStopError, 
                                    Properties.Resources.MsgError, 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                }
                dGrid.Columns[COLS.ENABLE].ReadOnly = false;
                IntervalF = false;
            }
        }

        /// <summary>
        /// Fills the twenty rows from FPrj.LinSend and then sets the mode and send-type radio
        /// buttons and the repeat count. Each cell write raises dGrid_CellValueChanged, which
        /// normalises the value and sets FbEdited.
        /// </summary>
        private void LoadGrid()
        {
            for (int r = 0; r < 20; r++)
            {
                // COMMON
                dGrid[COLS.NUMBER, r].Value = (r + 1).ToString();
                // Stored as a bool so later bool.Parse(Value.ToString()) calls read "True" or
                // "False".
                dGrid[COLS.ENABLE, r].Value = FPrj.LinSend[r].Enable;
                dGrid[COLS.ID, r].Value = FPrj.LinSend[r].ID.ToString("X2");
                dGrid[COLS.DLC, r].Value = FPrj.LinSend[r].Dlc.ToString();
                for (int i = 0; i < 8; i++)
                {
                    dGrid[COLS.D0 + i, r].Value = FPrj.LinSend[r].Data[i].ToString("X2");
                }
                // SumType 1 selects "Enhanced"; any other value selects "Classic".
                dGrid[COLS.SUM_TYPE, r].Value = FPrj.LinSend[r].SumType == 1 ? Column2.Items[1] : Column2.Items[0];

                // MASTER
                dGrid[COLS.INTERVAL, r].Value = FPrj.LinSend[r].Interval;
                // Time is written as a number; dGrid_CellValueChanged turns it into an interned
                // decimal string.
                dGrid[COLS.TIME, r].Value = FPrj.LinSend[r].Time;
                // Both button captions are set on every row, whichever layout is visible, so
                // switching mode later needs no refill.
                dGrid[COLS.SEND, r].Value = "Send";

                // SLAVE
                dGrid[COLS.UPDATE, r].Value = "Update";
            }

            // The radio buttons are set only after every row is filled, because their
            // CheckedChanged handlers call GridEnable, which parses DLC, INTERVAL and ENABLE of
            // all rows.
            if (FPrj.LinSendMode == (int)LIN_SEND_MODE.MASTER)
            {
                radioButton1.Checked = true;
            }
            else radioButton2.Checked = true;

            if (FPrj.LinSendType == (int)LIN_SEND_TYPE.INTERVAL)
            {
                rdoInterval.Checked = true;
            }
            else rdoSchedule.Checked = true;

            txbRepeCount.Text = FPrj.LinRepeCount.ToString();
        }

        /// <summary>
        /// Copies the box grid, mode, send type and repeat count into FPrj and marks the project
        /// edited. Unparseable cells fall back to defaults: ID 0, DLC 8, data 0, time 1000, flags
        /// false, repeat count 0.
        /// </summary>
        private void SaveGrid()
        {
            for (int r = 0; r < 20; r++)
            {
                FPrj.LinSend[r].Enable = GFuncs.ToBoolDef(dGrid[COLS.ENABLE, r].Value.ToString(), false);
                FPrj.LinSend[r].ID = GFuncs.HexStrToByteDef(GFuncs.GridValue(ref dGrid, COLS.ID, r), 0);
                FPrj.LinSend[r].Dlc = GFuncs.ToByteDef(GFuncs.GridValue(ref dGrid, COLS.DLC, r), 8);
                for (int i = 0; i < 8; i++)
                {
                    FPrj.LinSend[r].Data[i] = GFuncs.HexStrToByteDef(GFuncs.GridValue(ref dGrid, COLS.D0 + i, r), 0);
                }
                // Checksum type 1 only when the cell text equals the second combo item
                // ("Enhanced"); anything else stores 0.
                FPrj.LinSend[r].SumType = GFuncs.GridValue(ref dGrid, COLS.SUM_TYPE, r) == Column2.Items[1].ToString() ? (byte)1 : (byte)0;
                FPrj.LinSend[r].Time = GFuncs.ToUInt32Def(GFuncs.GridValue(ref dGrid, COLS.TIME, r), 1000u);
                FPrj.LinSend[r].Interval = GFuncs.ToBoolDef(dGrid[COLS.INTERVAL, r].Value.ToString(), false);
            }

            FPrj.LinSendMode = radioButton1.Checked ? 
                                        (int)LIN_SEND_MODE.MASTER : 
                                        (int)LIN_SEND_MODE.SLAVE;

            FPrj.LinSendType = rdoInterval.Checked ? 
                                        (int)LIN_SEND_TYPE.INTERVAL : 
                                        (int)LIN_SEND_TYPE.SCHEDULE;

            FPrj.LinRepeCount = GFuncs.ToIntDef(txbRepeCount.Text, 0);
            FPrj.Edited = true;
        }

        /// <summary>
        /// The repeat-count panel is usable only with schedule sending, and the INTERVAL column
        /// header is relabelled so the same checkbox column reads as schedule enable or interval
        /// enable.
        /// </summary>
        private void rdoStep_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSchedule.Checked)
            {
                pnlStep.Enabled = true;
                dGrid.Columns[COLS.INTERVAL].HeaderText = "Schedule\r\nEnable";
            }
            else
            {
                pnlStep.Enabled = false;
                dGrid.Columns[COLS.INTERVAL].HeaderText = "Interval\r\nEnable";
            }
            FbEdited = true;
        }

        /// <summary>
        /// Only keys GFuncs.IsKeyCharUInt accepts reach the repeat-count box.
        /// </summary>
        private void txbRepeCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!GFuncs.IsKeyCharUInt(e)) e.Handled = true;
        }

        /// <summary>
        /// Any change to the repeat count, including the one LoadGrid makes, marks the form edited;
        /// frmLinSend_Load clears the flag after loading.
        /// </summary>
        private void txbRepeCount_TextChanged(object sender, EventArgs e)
        {
            FbEdited = true;
        }

        /// <summary>
        /// Enter flips every selected ENABLE or INTERVAL checkbox whose column is not locked, so
        /// several boxes can be toggled at once, and nothing changes while running. Ctrl+V pastes
        /// clipboard text through GFuncs.PasteText with a per-column check.
        /// </summary>
        private void dGrid_KeyDown(object sender, KeyEventArgs e)
        {
            var gv = (DataGridView)sender;

            if (e.KeyData == Keys.Enter)
            {
                foreach (DataGridViewCell cell in gv.SelectedCells)
                {
                    if (cell.ColumnIndex == COLS.INTERVAL || cell.ColumnIndex == COLS.ENABLE)
                    {
                        if (!gv.Columns[cell.ColumnIndex].ReadOnly)
                        {
                            bool b = false;
                            // Each flip is a cell write, so dGrid_CellValueChanged recolours the
                            // grid and sets FbEdited.
                            if (bool.TryParse(cell.Value.ToString(), out b)) cell.Value = !b;
                        }
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.V) // Ctrl + V
            {
                // The validator accepts a pasted value only for ID and data columns when it parses
                // as hex, and for TIME when it parses as an unsigned decimal; every other column
                // returns false.
                GFuncs.PasteText(gv, Clipboard.GetText(), (int c, string value) =>
                {
                    if (c == COLS.ID || (COLS.D0 <= c && c <= COLS.D7))
                    {
                        uint result;
                        return GFuncs.UInt32TryParseHex(value, out result);
                    }
                    else if (c == COLS.TIME)
                    {
                        uint result;
                        return uint.TryParse(value, out result);
                    }
                    return false;
                });
            }
        }

        /// <summary>
        /// Text int.TryParse rejects, such as an empty box or a number beyond the int range like
        /// 9999999999, is replaced by "0" when focus leaves.
        /// </summary>
        private void txbRepeCount_Validating(object sender, CancelEventArgs e)
        {
            int value;
            if (!int.TryParse(txbRepeCount.Text, out value))
            {
                txbRepeCount.Text = "0";
            }
        }
        #endregion

        /// <summary>
        /// The signal tab is rebuilt from the box grid each time it is entered, so ID or data
        /// changes made on the first tab show up there, and its values are written to FPrj when
        /// returning to the first tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TmpTabIndex == 1 && tabControl1.SelectedIndex == 0)
            {
                SaveGrid2();    // DataGridView2 SAVE
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                LoadGrid2();    // DataGridView2 LOAD
            }
            TmpTabIndex = tabControl1.SelectedIndex;
        }

        #region ======  DataGridView2 CONTROL ======
        /// <summary>
        /// Rebuilds dGrid2 with one row for each pair of box and LIN signal whose IDs match,
        /// keeping the scroll position and current row. Box and signal order follow the box grid
        /// rows and the FPrj.Signals list. Redraw is suspended during the rebuild, and bLoad stops
        /// SelectionChanged from reacting to the row churn.
        /// </summary>
        private void LoadGrid2()
        {
            bLoad = true;
            GFuncs.SuspendRedraw(dGrid2);
            try
            {
                // Read before the rows are cleared so the same region and row can be restored
                // after the rebuild.
                var displayedRowsStart = dGrid2.FirstDisplayedScrollingRowIndex;
                var selectedRowsStart = (dGrid2.CurrentCell != null) ? dGrid2.CurrentCell.RowIndex : 0;

                dGrid2.Rows.Clear();

                for (int r = 0; r < dGrid.Rows.Count; r++)
                {
                    // Rows whose ID text is empty contribute no signals.
                    if (GFuncs.GridValue(ref dGrid, COLS.ID, r) != "")
                    {
                        uint id = Convert.ToUInt32(GFuncs.GridValue(ref dGrid, COLS.ID, r), 16);

                        // One box can yield several rows (one per matching signal), and two boxes
                        // with the same ID each list the signal under their own box number.
                        for (int i = 0; i < FPrj.Signals[(int)NW_TYPE.LIN].Count; i++)
                        {
                            var sig = FPrj.Signals[(int)NW_TYPE.LIN][i];

                            if (id == sig.ID)
                            {
                                int n = dGrid2.Rows.Add();

                                dGrid2[COLS2.NUMBER, n].Value = (r + 1).ToString();
                                dGrid2[COLS2.ID, n].Value = sig.ID.ToString("X2");
                                dGrid2[COLS2.NAME, n].Value = sig.Name;

                                // Saved values are looked up by both box index and signal name, so
                                // the same signal in two boxes keeps separate values; -1 means no
                                // saved entry.
                                int j = FPrj.LinSignalValues.FindIndex(m => (m.BoxNo == r && m.SignalName == sig.Name));

                                decimal minValue = 0;
                                decimal maxValue = 0;
                                // GetValueRange fills the limits, which dGrid2_CellValueChanged
                                // and the Up/Down buttons clamp against.
                                FPrj.GetValueRange(sig, ref minValue, ref maxValue);
                                dGrid2[COLS2.MIN, n].Value = minValue;
                                dGrid2[COLS2.MAX, n].Value = maxValue;

                                if (0 <= j)
                                {
                                    decimal value;
                                    // A saved value is restored only when it parses as a decimal,
                                    // otherwise "0"; the saved step is copied as stored. Without a
                                    // saved entry the defaults are value "0" and step "1".
                                    if (GFuncs.TryParseDecimal(FPrj.LinSignalValues[j].Value, out value))
                                    {
                                        // Writing VALUE raises dGrid2_CellValueChanged, which
                                        // clamps it into the MIN/MAX range already set on this
                                        // row; the cell is not in edit mode, so no message is
                                        // shown.
                                        dGrid2[COLS2.VALUE, n].Value = FPrj.LinSignalValues[j].Value;
                                    }
                                    else dGrid2[COLS2.VALUE, n].Value = "0";
                                    dGrid2[COLS2.STEP, n].Value = FPrj.LinSignalValues[j].Step;
                                }
                                else
                                {
                                    dGrid2[COLS2.VALUE, n].Value = "0";
                                    dGrid2[COLS2.STEP, n].Value = "1";
                                }

                                dGrid2[COLS2.UPDATE, n].Value = "Update";
                                dGrid2[COLS2.UNIT, n].Value = sig.Unit;
                                dGrid2[COLS2.DOWN, n].Value = "Down";
                                dGrid2[COLS2.UP, n].Value = "Up";

                                // Position in the LIN signal list, used later to fetch the signal
                                // definition without searching by name.
                                dGrid2[COLS2.INDEX, n].Value = i;
                            }
                        }
                    }
                }

                // 再描画後に今操作していた行を表示する
                if (0 <= displayedRowsStart && displayedRowsStart < dGrid2.Rows.Count)
                {
                    // Restored only when the old index still exists; a rebuild with fewer rows
                    // keeps the default scroll position.
                    dGrid2.FirstDisplayedScrollingRowIndex = displayedRowsStart;
                }
                if (0 <= selectedRowsStart && selectedRowsStart < dGrid2.Rows.Count)
                {
                    // The restored current cell is placed on the VALUE column of the previously
                    // current row index, so typing continues in the editable column.
                    dGrid2.CurrentCell = dGrid2[COLS2.VALUE, selectedRowsStart];
                }
            }
            finally
            {
                GFuncs.ResumeRedraw(dGrid2);
                bLoad = false;
            }
        }

        /// <summary>
        /// Replaces the project's signal values with exactly the rows now in dGrid2: box index,
        /// signal name, value text and step text. Entries whose box no longer lists that signal are
        /// therefore not kept.
        /// </summary>
        private void SaveGrid2()
        {
            FPrj.LinSignalValues.Clear();
            for (int r = 0; r < dGrid2.Rows.Count; r++)
            {
                var slv = new CanLineProj.LIN_SIGNAL_VALUE();
                // NUMBER holds the 1-based box number, so 1 is subtracted to match the BoxNo used
                // by LoadGrid2's lookup.
                slv.BoxNo = int.Parse(dGrid2[COLS2.NUMBER, r].Value.ToString()) - 1;
                slv.SignalName = dGrid2[COLS2.NAME, r].Value.ToString();
                slv.Value = GFuncs.GridValue(ref dGrid2, COLS2.VALUE, r);
                slv.Step = GFuncs.GridValue(ref dGrid2, COLS2.STEP, r);

                FPrj.LinSignalValues.Add(slv);
            }
            FPrj.Edited = true;
        }

        /// <summary>
        /// Attaches the decimal key filter only when a VALUE or STEP cell starts editing; the other
        /// columns are read-only.
        /// </summary>
        private void dGrid2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var gv = (DataGridView)sender;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                if (COLS2.VALUE == gv.CurrentCell.ColumnIndex ||
                    COLS2.STEP == gv.CurrentCell.ColumnIndex)
                {
                    FdGridTextBox3 = (DataGridViewTextBoxEditingControl)e.Control;
                    FdGridTextBox3.KeyPress += dataGridViewTextBox_KeyPress3;
                }
            }
        }

        /// <summary>
        /// Only keys GFuncs.IsKeyCharFloat accepts reach a VALUE or STEP editor; everything else is
        /// swallowed.
        /// </summary>
        private void dataGridViewTextBox_KeyPress3(object sender, KeyPressEventArgs e)
        {
            if (GFuncs.IsKeyCharFloat(e))
            {
                //（0～9, ., -）
            }
            else
            {
                e.Handled = true;
            }
        }

        //========================================================================
        // DataGridView2 CellEndEdit
        //========================================================================
        private void dGrid2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Detaches the decimal filter so the reused editing control carries no stale handler.
            if (FdGridTextBox3 != null)
            {
                FdGridTextBox3.KeyPress -= dataGridViewTextBox_KeyPress3;
                FdGridTextBox3 = null;
            }
        }

        /// <summary>
        /// Clamps a changed VALUE into its row's MIN/MAX range. For example, with MIN 0 and MAX
        /// 100, typing 150 stores 100 and shows the above-maximum message; a value that does not
        /// parse, or a row whose limits do not parse, is left unchanged.
        /// </summary>
        private void dGrid2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var gv = (DataGridView)sender;
            int c = e.ColumnIndex;
            int r = e.RowIndex;

            // AllowUserToAddRows is false, so NewRowIndex is -1 and this check passes every real
            // row.
            if (e.RowIndex == gv.NewRowIndex) return;   // 新規行を操作している時は呼ばない

            if (e.ColumnIndex == COLS2.VALUE)
            {
                decimal value;
                if (GFuncs.TryParseDecimal(GFuncs.GridValue(ref gv, c, r), out value))
                {
                    decimal minValue;
                    if (GFuncs.TryParseDecimal(GFuncs.GridValue(ref gv, COLS2.MIN, r), out minValue))
                    {
                        decimal maxValue;
                        if (GFuncs.TryParseDecimal(GFuncs.GridValue(ref gv, COLS2.MAX, r), out maxValue))
                        {
                            if (value < minValue)
                            {
                                value = minValue;

                                // The cell is in edit mode only for a value the user typed, so
                                // programmatic writes such as LoadGrid2 or the Up and Down buttons
                                // are clamped without a message.
                                if (gv.IsCurrentCellInEditMode) // 編集あった？
                                {
                                    MessageBox.Show(string.Format(Properties.Resources.MsgBelowMinimum, minValue),
                                                    Properties.Resources.MsgError,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                }
                            }
                            else if (value > maxValue)
                            {
                                value = maxValue;

                                if (gv.IsCurrentCellInEditMode) // 編集あった？
                                {
                                    MessageBox.Show(string.Format(Properties.Resources.MsgAboveMaximum, maxValue),
                                                    Properties.Resources.MsgError,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                };
                            }
                            // Written back even when in range, so the cell ends up holding a
                            // decimal formatted with the grid's invariant culture instead of the
                            // typed text. An equal value is not written again, since Mono would
                            // raise this event once more.
                            if (!value.Equals(gv[c, r].Value)) gv[c, r].Value = value;
                        }
                    }
                }
            }

            // Only user edits mark the form edited; programmatic writes from LoadGrid2 do not, and
            // the Up/Down path sets FbEdited itself.
            if (gv.IsCurrentCellInEditMode) // 編集あった？
            {
                FbEdited = true;
            }
        }

        /// <summary>
        /// Handles the signal row buttons. Update encodes the current VALUE into the box data. Down
        /// and Up move VALUE by STEP, clamp it into MIN/MAX, store it and encode it in the same
        /// way. Header clicks carry row -1 and are ignored.
        /// </summary>
        private void dGrid2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var gv = (DataGridView)sender;
            int c = e.ColumnIndex;
            int r = e.RowIndex;

            if (r < 0) return;

            if (c == COLS2.UPDATE)
            {
                UpdateSignal(gv, r);
            }
            else if (c == COLS2.DOWN || c == COLS2.UP)
            {
                // All four cells must parse as decimals; if any does not, the click does nothing.
                decimal value;
                if (GFuncs.TryParseDecimal(GFuncs.GridValue(ref gv, COLS2.VALUE, r), out value))
                {
                    decimal step;
                    if (GFuncs.TryParseDecimal(GFuncs.GridValue(ref gv, COLS2.STEP, r), out step))
                    {
                        decimal minValue;
                        if (GFuncs.TryParseDecimal(GFuncs.GridValue(ref gv, COLS2.MIN, r), out minValue))
                        {
                            decimal maxValue;
                            if (GFuncs.TryParseDecimal(GFuncs.GridValue(ref gv, COLS2.MAX, r), out maxValue))
                            {
                                // With value 5, step 2 and MAX 6, Up gives 7, clamped to 6; Down
                                // gives 3, or MIN if 3 is below it.
                                if (c == COLS2.DOWN) value -= step;
                                else value += step;

                                if (minValue > value) value = minValue;
                                if (maxValue < value) value = maxValue;

                                // This write raises dGrid2_CellValueChanged, which finds the value
                                // already in range; UpdateSignal then reads the new value back
                                // from the cell.
                                gv[COLS2.VALUE, r].Value = value;

                                UpdateSignal(gv, r);

                                FbEdited = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Encodes a signal row's physical value into its box's data bytes in dGrid and, while
        /// running with that box enabled, sends the box once so the running transmission picks up
        /// the new data.
        /// </summary>
        private void UpdateSignal(DataGridView dgv, int r)
        {
            // NUMBER holds the 1-based box number, so n is the row index in dGrid for that box.
            int n = int.Parse(dgv[COLS2.NUMBER, r].Value.ToString()) - 1;
            string szSigName = dgv[COLS2.NAME, r].Value.ToString();

            decimal value;
            if (GFuncs.TryParseDecimal(GFuncs.GridValue(ref dgv, COLS2.VALUE, r), out value))
            {
                var data = new Byte[8];
                int SigIndex = int.Parse(dgv[COLS2.INDEX, r].Value.ToString());

                // Signal値を取り込む
                for (int i = 0; i < 8; i++)
                {
                    // The box's current data bytes are read from dGrid and passed to SetPhyValue
                    // together with the signal definition found through INDEX.
                    data[i] = Convert.ToByte(GFuncs.GridValue(ref dGrid, COLS.D0 + i, n), 16);
                }
                FPrj.SetPhyValue(data, FPrj.Signals[(int)NW_TYPE.LIN][SigIndex], value);
                for (int i = 0; i < 8; i++)
                {
                    // Each write back raises dGrid_CellValueChanged, which normalises the byte,
                    // recolours the box grid and sets FbEdited.
                    dGrid[COLS.D0 + i, n].Value = data[i].ToString("X2");
                }
            }

            // 送信中で、その行が有効なら反映を一回送る
            if (FCanLine.LinStatus == LIN_STATUS.BUSON && IntervalF)
            {
                if (radioButton1.Checked)
                {
                    if (bool.Parse(dGrid[COLS.INTERVAL, n].Value.ToString()))
                    {
                        MasterSend(n);
                    }
                }
                else
                {
                    if (bool.Parse(dGrid[COLS.ENABLE, n].Value.ToString()))
                    {
                        SlaveSend(n);
                    }
                }
            }
        }

        /// <summary>
        /// Custom painting for dGrid2: VALUE and STEP cells of a running, enabled box turn yellow,
        /// and consecutive rows of the same box are drawn as one merged block in the NUMBER and ID
        /// columns.
        /// </summary>
        private void dGrid2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var gv = (DataGridView)sender;
            int c = e.ColumnIndex;
            int r = e.RowIndex;

            // Header cells (row -1) keep default painting.
            if (r == -1) return;

            // 背景色設定
            if (c == COLS2.VALUE || c == COLS2.STEP)
            {
                // Box index in dGrid of this signal row, used to read that box's INTERVAL or
                // ENABLE flag.
                int n = int.Parse(gv[COLS2.NUMBER, r].Value.ToString()) - 1;

                if (FCanLine.LinStatus == LIN_STATUS.BUSON && IntervalF)
                {
                    if (radioButton1.Checked)
                    {
                        gv[c, r].Style.BackColor = 
                            bool.Parse(dGrid[COLS.INTERVAL, n].Value.ToString()) ? Color.Yellow : Color.White;
                    }
                    else
                    {
                        gv[c, r].Style.BackColor =
                            bool.Parse(dGrid[COLS.ENABLE, n].Value.ToString()) ? Color.Yellow : Color.White;
                    }
                }
                else
                {
                    gv[c, r].Style.BackColor = Color.White;
                }
            }

            // Box番号とIDの塗りつぶし
            if (COLS2.NUMBER == c || COLS2.ID == c)
            {
                var number = gv[COLS2.NUMBER, r].Value.ToString();

                // The merged block spans the run of adjacent rows with the same box number. If
                // rows 4, 5 and 6 show box "3", painting row 5 scans up to 4 and down to 6, giving
                // rowCount 3.
                int startRow = r;
                while (startRow > 0)
                {
                    var preValue = gv[COLS2.NUMBER, startRow - 1].Value.ToString();
                    if (preValue != number)
                    {
                        break;
                    }
                    startRow--;
                }

                int endRow = r;
                var lastRow = gv.Rows.Count - 1;
                while (endRow < lastRow)
                {
                    var postValue = gv[COLS2.NUMBER, endRow + 1].Value.ToString();
                    if (postValue != number)
                    {
                        break;
                    }
                    endRow++;
                }

                int rowCount = endRow - startRow + 1;

                // セル塗りつぶし
                Rectangle rec = gv.GetCellDisplayRectangle(c, startRow, true);
                for (int i = 1; i < rowCount; i++)
                {
                    Rectangle nextRow = gv.GetCellDisplayRectangle(c, startRow + i, true);
                    rec.Height += nextRow.Height;
                    if (rec.X == 0) rec.X = nextRow.X;
                    if (rec.Y == 0) rec.Y = nextRow.Y;
                    if (rec.Width == 0) rec.Width = nextRow.Width;
                }

                // Shifting the block one pixel up and left makes its drawn border sit on the grid
                // lines of the neighbouring cells.
                rec.X -= 1;
                rec.Y -= 1;

                using (SolidBrush brush = new SolidBrush(e.CellStyle.BackColor))
                using (Pen pen = new Pen(gv.GridColor))
                {
                    e.Graphics.FillRectangle(brush, rec);
                    e.Graphics.DrawRectangle(pen, rec);
                }

                // The text comes from the block's first row, so it is the same whichever row of
                // the block is being painted.
                TextRenderer.DrawText(e.Graphics, gv[c, startRow].Value.ToString(),
                                      e.CellStyle.Font, rec, e.CellStyle.ForeColor,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                // Marking the event handled stops the grid from painting the single cell over the
                // merged block.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Opens a read-only details window for the signal of the current dGrid2 row, at the
        /// previous window's position if one was open; the previous window is closed and replaced.
        /// </summary>
        private void btnSignalDetails_Click(object sender, EventArgs e)
        {
            if (dGrid2.CurrentCell == null) return;

            int r = dGrid2.CurrentCell.RowIndex;
            int index = int.Parse(dGrid2[COLS2.INDEX, r].Value.ToString());
            var sig = FPrj.Signals[(int)NW_TYPE.LIN][index];

            int preLeft = 0, preTop = 0;
            // The position is read before Close, because Close raises frmEditSignal_FormClosed,
            // which disposes the window and resets FfrmEditSignal to null.
            if (FfrmEditSignal != null)
            {
                preLeft = FfrmEditSignal.Left;
                preTop = FfrmEditSignal.Top;
                FfrmEditSignal.Close();
            }

            FfrmEditSignal = new frmEditSignal();
            FfrmEditSignal.FormClosed += frmEditSignal_FormClosed;
            FfrmEditSignal.MdiParent = FfrmMain;
            FfrmEditSignal.StartPosition = FormStartPosition.Manual;
            FfrmEditSignal.Left = preLeft;
            FfrmEditSignal.Top = preTop;
            FfrmEditSignal.SigName = sig.Name;
            // IdType 0 and ReadOnly true: the window only displays the signal.
            FfrmEditSignal.IdType = 0;
            FfrmEditSignal.ID = sig.ID;
            FfrmEditSignal.StartBit = sig.StartBit;
            FfrmEditSignal.BitSize = sig.BitSize;
            FfrmEditSignal.Signed = sig.Signed;
            FfrmEditSignal.Endian = sig.Endian;
            FfrmEditSignal.BitScale = sig.Scale;
            FfrmEditSignal.Offset = sig.Offset;
            FfrmEditSignal.Unit = sig.Unit;
            FfrmEditSignal.Min = sig.Min;
            FfrmEditSignal.Max = sig.Max;
            FfrmEditSignal.Comment = sig.Comment;
            FfrmEditSignal.Mode = (int)TEDIT_MODE.EDIT;
            FfrmEditSignal.ReadOnly = true;
            // Under Mono the first Show rebinds the grids, which moves the selection; bLoad keeps
            // SelectionChanged from replacing the window while it is being shown.
            bLoad = true;
            FfrmEditSignal.Show();
            bLoad = false;
        }

        /// <summary>
        /// Unhooks, disposes and forgets the details window however it was closed, so
        /// btnSignalDetails_Click and dGrid2_SelectionChanged see null and no closed instance is
        /// reused.
        /// </summary>
        private void frmEditSignal_FormClosed(object sender, FormClosedEventArgs e)
        {
            FfrmEditSignal.FormClosed -= frmEditSignal_FormClosed;
            FfrmEditSignal.Dispose();
            FfrmEditSignal = null;
        }

        /// <summary>
        /// While a details window is open, moving the selection in dGrid2 replaces it with one for
        /// the newly selected row; with no window open, or during bLoad, nothing happens.
        /// </summary>
        private void dGrid2_SelectionChanged(object sender, EventArgs e)
        {
            if (FfrmEditSignal == null || bLoad) return;
            GFuncs.SuspendRedraw(FfrmEditSignal);
            try
            {
                // PerformClick runs btnSignalDetails_Click, which replaces FfrmEditSignal; the
                // finally block reads the field again, so ResumeRedraw is applied to the new
                // window.
                btnSignalDetails.PerformClick();
            }
            finally
            {
                GFuncs.ResumeRedraw(FfrmEditSignal);
            }
            // Focus returns to this form so keyboard navigation in dGrid2 continues after the new
            // window is shown.
            this.Focus();
        }

        /// <summary>
        /// Ctrl+V pastes clipboard text into dGrid2, accepting values only in the VALUE and STEP
        /// columns and only when they parse as decimals.
        /// </summary>
        private void dGrid2_KeyDown(object sender, KeyEventArgs e)
        {
            var gv = (DataGridView)sender;

            if (e.Control && e.KeyCode == Keys.V) // Ctrl + V
            {
                GFuncs.PasteText(gv, Clipboard.GetText(), (int c, string value) =>
                {
                    if (c == COLS2.VALUE || c == COLS2.STEP)
                    {
                        decimal decValue;
                        return GFuncs.TryParseDecimal(value, out decValue);
                    }
                    return false;
                });
                // The form is marked edited after any Ctrl+V, whether or not a value was accepted.
                FbEdited = true;
            }
        }
        #endregion

    }
}

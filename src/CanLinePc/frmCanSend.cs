/*
 * Drives a CAN send window with two per-channel send tables and a signal page that edits physical
 * signal values inside those tables. The designer routes both channels' grids, Start and Stop
 * buttons, radio buttons and repeat-count boxes to one set of handlers, and each handler recovers
 * the channel from the control's Tag, set in the constructor. On load the tables are filled from
 * the project, edits are normalized in CellValueChanged, and single or cyclic sends go through
 * FCanLine. An Application.Idle handler polls channel status to enable buttons, show error labels
 * and clear finished runs. The signal page is rebuilt from the send tables whenever it is opened,
 * and saved to the project when it is left or when the form closes with edits pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace CanLinePc
{
    public partial class frmCanSend : Form
    {
        // Design Control Inside Class...
        private DataGridViewTextBoxEditingControl FdGridTextBox1 = null;
        /// <summary>
        /// FdGridTextBox1 (above) and FdGridTextBox2 hold the send grids' editing text box while an
        /// ID/data cell or a TIME cell is edited, so that dGrid_CellEndEdit can detach the key
        /// filter that dGrid_EditingControlShowing attached. FdGridTextBox3 does the same for the
        /// VALUE and STEP cells of dGrid3.
        /// </summary>
        private DataGridViewTextBoxEditingControl FdGridTextBox2 = null;
        private DataGridViewTextBoxEditingControl FdGridTextBox3 = null;
        // ...Design Control Inside Class

        // Can Send Column List //
        public class COLS
        {
            /// <summary>
            /// Column indexes of both send grids, in the designer's AddRange order (Column001 to
            /// Column013, then Column015, then Column014). So INTERVAL is the check box column and
            /// TIME is the last text column, limited to 5 characters.
            /// </summary>
            public const int NUMBER = 0;
            public const int ID_TYPE = 1;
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
            public const int SEND = 12;
            public const int INTERVAL = 13;
            public const int TIME = 14;
        }
        /// <summary>
        /// Column indexes of dGrid3, in the designer's order. UPDATE, DOWN and UP are the three
        /// button columns, and only VALUE and STEP are left editable by InitDataGrid3.
        /// </summary>
        public class COLS3
        {
            public const int CH = 0;
            public const int NUMBER = 1;
            public const int ID = 2;
            public const int NAME = 3;
            public const int VALUE = 4;
            public const int UNIT = 5;
            public const int UPDATE = 6;
            public const int DOWN = 7;
            public const int UP = 8;
            public const int STEP = 9;
            public const int MIN = 10;
            public const int MAX = 11;
            /// <summary>
            /// Holds the signal's position in FPrj.Signals[ch]. LoadGrid3 writes it, and
            /// UpdateSignal and btnSignalDetails_Click read it back to find the signal definition.
            /// </summary>
            public const int INDEX = 12;
        }
        // ...Can Send Column List

        // Members Variable //
        private frmMain FfrmMain;
        /// <summary>
        /// Read-only detail window for the selected signal. It is null while none is open, and
        /// FormClosing and dGrid3_SelectionChanged test for that.
        /// </summary>
        private frmEditSignal FfrmEditSignal;
        private CanLineCtrl FCanLine;
        private CanLineProj FPrj;
        /// <summary>
        /// Set while LoadGrid3 rebuilds dGrid3 and while a detail window is being shown.
        /// dGrid3_SelectionChanged returns early while it is true.
        /// </summary>
        private bool bLoad = false;
        /// <summary>
        /// Page of tabControl2 selected before the latest change. It lets
        /// tabControl2_SelectedIndexChanged tell leaving the signal page apart from entering it.
        /// </summary>
        private int TmpTabIndex = 0;
        /// <summary>
        /// Set by the edit handlers and cleared after loading and after saving. FormClosing writes
        /// the grids back to the project only when it is true.
        /// </summary>
        private bool FbEdited = false;

        /// <summary>
        /// Per-channel control arrays indexed by the number stored in each control's Tag. The
        /// constructor fills entries 0 and 1.
        /// </summary>
        private DataGridView[] dGrid = new DataGridView[CanLineCtrl.CAN_CHANNEL];
        private Button[] btnStart = new Button[CanLineCtrl.CAN_CHANNEL];
        private Button[] btnStop = new Button[CanLineCtrl.CAN_CHANNEL];
        /// <summary>
        /// True while a cyclic or schedule send runs on that channel. btnStart1_Click sets it;
        /// btnStop1_Click and Application_Idle clear it. It drives button enabling, the yellow
        /// VALUE/STEP cells and whether UpdateSignal resends a box.
        /// </summary>
        private bool[] IntervalF = new bool[CanLineCtrl.CAN_CHANNEL];
        private Label[] lblStatus = new Label[CanLineCtrl.CAN_CHANNEL];
        private RadioButton[] rdoInterval = new RadioButton[CanLineCtrl.CAN_CHANNEL];
        private RadioButton[] rdoSchedule = new RadioButton[CanLineCtrl.CAN_CHANNEL];
        private TextBox[] txbRepeCount = new TextBox[CanLineCtrl.CAN_CHANNEL];
        private Panel[] pnlStep = new Panel[CanLineCtrl.CAN_CHANNEL];
        private Panel[] pnlSendType = new Panel[CanLineCtrl.CAN_CHANNEL];
        // ...Members Variable


        public frmCanSend(ref CanLineCtrl cl, ref CanLineProj prj, frmMain main = null)
        {
            // Must run before the assignments below, since the arrays collect the controls it
            // creates.
            InitializeComponent();

            // set member variable
            FCanLine = cl;
            FPrj = prj;
            FfrmMain = main;

            dGrid[0] = dGrid1;
            dGrid[1] = dGrid2;
            btnStart[0] = btnStart1;
            btnStart[1] = btnStart2;
            btnStop[0] = btnStop1;
            btnStop[1] = btnStop2;
            lblStatus[0] = lblStatus1;
            lblStatus[1] = lblStatus2;
            rdoInterval[0] = rdoInterval1;
            rdoInterval[1] = rdoInterval2;
            rdoSchedule[0] = rdoSchedule1;
            rdoSchedule[1] = rdoSchedule2;
            txbRepeCount[0] = txbRepeCount1;
            txbRepeCount[1] = txbRepeCount2;
            pnlStep[0] = pnlStep1;
            pnlStep[1] = pnlStep2;
            pnlSendType[0] = pnlSendType1;
            pnlSendType[1] = pnlSendType2;
            // Shared handlers get the channel back with int.Parse(Tag.ToString()), so every
            // per-channel control needs its index here.
            for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
            {
                dGrid[i].Tag = i;
                btnStart[i].Tag = i;
                btnStop[i].Tag = i;
                lblStatus[i].Tag = i;
                rdoInterval[i].Tag = i;
                rdoSchedule[i].Tag = i;
                txbRepeCount[i].Tag = i;
                pnlStep[i].Tag = i;
                pnlSendType[i].Tag = i;
            }
        }


        /// <summary>
        /// Layout of the send grids stays suspended while the rows are created and filled. The
        /// finally block resumes it even if loading throws.
        /// </summary>
        private void frmCanSend_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < dGrid.Length; i++ )
            dGrid[i].SuspendLayout();

            try
            {
                InitDataGrid();
                InitDataGrid3();

                LoadGrid();

                // LoadGrid writes cells, radio buttons and repeat-count text. That raises
                // CellValueChanged, CheckedChanged and TextChanged handlers, all of which set
                // FbEdited. It is cleared here so that closing an untouched form saves nothing.
                // The Idle handler is attached only after the grids are filled, because it reads
                // every row's SEND cell.
                FbEdited = false;

                // 更新
                Application.Idle += new EventHandler(Application_Idle);
            }
            finally
            {
                for (int i = 0; i < dGrid.Length; i++)
                dGrid[i].ResumeLayout();
            }
        }

        // 閉じる前 //
        // On closing, not closed: Mono disposes an MDI child, grids included, before FormClosed.
        private void frmCanSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 周期停止
            for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
            {
                // Only channels marked as running are stopped. The result of clCanCycStop is not
                // checked, and closing goes on either way.
                if (IntervalF[i])
                {
                    FCanLine.clCanCycStop((byte)i);
                }
            }

            // プロジェクトへ設定値保存
            if (FbEdited)
            {
                // Saved only when something was edited since loading. The signal page is filled
                // only when opened and saved when left, so it is saved here only while showing.
                SaveGrid();
                if (tabControl2.SelectedIndex == 1) SaveGrid3();
                FbEdited = false;
            }

            // Closing the detail window runs frmEditSignal_FormClosed, which disposes the window
            // and clears the field.
            if (FfrmEditSignal != null)
                FfrmEditSignal.Close();

            // A new delegate instance removes the earlier one, because delegate equality compares
            // target and method. Detaching stops Application_Idle from reaching into this form's
            // controls after it closes.
            Application.Idle -= new EventHandler(Application_Idle);
        }

        /// <summary>
        /// Runs whenever the message loop goes idle, so status changes reach the UI without a
        /// timer. The status and schedule-end arrays are built fresh on each call, with index 0 for
        /// channel 1 and index 1 for channel 2.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            CAN_STATUS[] status = new CAN_STATUS[] 
                { FCanLine.Can1Status, FCanLine.Can2Status };
            bool[] scheduleEnd = new bool[] 
                { FCanLine.Can1ScheduleEnd, FCanLine.Can2ScheduleEnd };
            for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
            {
                #region "送信制御音"
                // On BUSOFF both buttons are disabled and a running send is marked stopped in the
                // grid: SEND texts go back to "Send", the interval column becomes editable and the
                // flag is cleared. No stop command is sent to FCanLine here.
                if (status[i] == CAN_STATUS.BUSOFF)
                {
                    btnStart[i].Enabled = false;
                    btnStop[i].Enabled = false;

                    if (IntervalF[i])
                    {
                        for (int j = 0; j < dGrid[i].Rows.Count; j++)
                            dGrid[i][COLS.SEND, j].Value = "Send";
                        dGrid[i].Columns[COLS.INTERVAL].ReadOnly = false;
                        IntervalF[i] = false;
                    }
                }
                else
                {
                    // Start is enabled only while the channel is not sending, and Stop only while
                    // it is.
                    btnStart[i].Enabled = !IntervalF[i];
                    btnStop[i].Enabled = IntervalF[i];

                    // When FCanLine reports the schedule as ended, the running state is cleared in
                    // the same way as on bus-off.
                    if (IntervalF[i] && scheduleEnd[i])
                    {
                        for (int j = 0; j < dGrid[i].Rows.Count; j++)
                            dGrid[i][COLS.SEND, j].Value = "Send";
                        dGrid[i].Columns[COLS.INTERVAL].ReadOnly = false;
                        IntervalF[i] = false;
                    }
                }
                #endregion

                #region "ラベル制御"
                // BUSOFF and ERR_BUSOFF are different states. Only ERR_PASIVE and ERR_BUSOFF show
                // the label, and every other state, BUSOFF included, hides it.
                if (status[i] == CAN_STATUS.ERR_PASIVE)
                {
                    lblStatus[i].Visible = true;
                    lblStatus[i].Text = "Error Passive";
                }
                else if (status[i] == CAN_STATUS.ERR_BUSOFF)
                {
                    lblStatus[i].Visible = true;
                    lblStatus[i].Text = "Error";
                }
                else
                {
                    lblStatus[i].Visible = false;
                }
                #endregion

                #region "スケジュール送信設定変更禁止制御"
                // The mode radios and the repeat count are locked while running, so the settings
                // handed to clCanCycStart cannot be changed during a run.
                pnlSendType[i].Enabled = txbRepeCount[i].Enabled = 
                    !IntervalF[i];
                #endregion

                // The repaint makes dGrid3_CellPainting recolour VALUE and STEP cells as channels
                // start and stop. It runs once per channel pass of the loop.
                dGrid3.Refresh();
            }
        }

        // DataGridView関連 //
        private void InitDataGrid()
        {
            // 送信リストの設定
            Column002.Items.Add("STD(11bit)");
            // These texts are compared literally in CanSend, btnStart1_Click and
            // dGrid1_CellValueChanged. LoadGrid, SaveGrid and LoadGrid3 also use them by position
            // (Items[0] standard, Items[1] extended), so the text and the order must stay as they
            // are.
            Column002.Items.Add("EXT(29bit)");
            Column102.Items.Add("STD(11bit)");
            Column102.Items.Add("EXT(29bit)");
            // DLC choices 0 through 8, nine items. They are stored as text and parsed back with
            // byte.Parse or int.Parse.
            for (int i = 0; i <= 8; i++)
            {
                Column004.Items.Add(i.ToString());
                Column104.Items.Add(i.ToString());
            }

            for (int ch = 0; ch < CanLineCtrl.CAN_CHANNEL; ch++)
            {
                Type dgvType = typeof(DataGridView);
                // DoubleBuffered is a protected member of Control, so it is set through reflection
                // to cut flicker when the grid repaints.
                System.Reflection.PropertyInfo pi = dgvType.GetProperty(
                    "DoubleBuffered",
                    System.Reflection.BindingFlags.NonPublic
                    | System.Reflection.BindingFlags.Instance);
                pi.SetValue(dGrid[ch], true, null);

                dGrid[ch].MultiSelect = true; //複数行の同時選択を可にする
                dGrid[ch].SelectionMode = //一つのセルを選択できるようにする
                    DataGridViewSelectionMode.CellSelect;

                dGrid[ch].AllowUserToResizeColumns = false; //列サイズ可変不可にする
                dGrid[ch].AllowUserToResizeRows = false;    //行サイズ可変不可にする
                dGrid[ch].ScrollBars = ScrollBars.Both;     //データグリッドのスクロールバー表示を動的

                dGrid[ch].Rows.Clear();

                //見出し内容を中央表示にする
                dGrid[ch].ColumnHeadersDefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;

                //見出しの視覚スタイルの無効化
                dGrid[ch].EnableHeadersVisualStyles = false;

                //行の高さを設定
                dGrid[ch].RowTemplate.Height = 28;

                //列と行の自動調整解除
                dGrid[ch].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dGrid[ch].AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                // Every column gets a fixed width, no sorting, centred content and wrapping
                // headers. Sorting would reorder rows whose index is the box number, and wrapping
                // lets header texts such as "Interval\r\nEnable" show on two lines.
                for (int j = 0; j < dGrid[ch].ColumnCount; j++)
                {
                    dGrid[ch].Columns[j].Resizable = DataGridViewTriState.False;
                    dGrid[ch].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dGrid[ch].Columns[j].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleCenter;
                    dGrid[ch].Columns[j].HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                }

                // 番号列固定
                dGrid[ch].Columns[COLS.NUMBER].ReadOnly = true;
                // The 20 rows created below match the 20 boxes per channel used by LoadGrid,
                // SaveGrid and the enable array in btnStart1_Click. The row index is the box
                // number. SEND is read-only text, but its button clicks still raise
                // CellContentClick.
                dGrid[ch].Columns[COLS.NUMBER].DefaultCellStyle.BackColor = SystemColors.Control;

                // 送信操作列固定
                dGrid[ch].Columns[COLS.SEND].ReadOnly = true;

                // 行数設定
                dGrid[ch].RowCount = 20;
            }
        }

        /// <summary>
        /// Same base setup as the send grids, except that columns can be resized and every column
        /// starts read-only. Only VALUE and STEP are opened for typing.
        /// </summary>
        private void InitDataGrid3()
        {
            Type dgvType = typeof(DataGridView);
            System.Reflection.PropertyInfo pi = dgvType.GetProperty(
                "DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Instance);
            pi.SetValue(dGrid3, true, null);

            dGrid3.MultiSelect = true; //複数行の同時選択を可にする
            dGrid3.SelectionMode =  //一つのセルを選択できるようにする
                DataGridViewSelectionMode.CellSelect;

            dGrid3.AllowUserToResizeColumns = false; //列サイズ可変不可にする
            dGrid3.AllowUserToResizeRows = false;    //行サイズ可変不可にする
            dGrid3.ScrollBars = ScrollBars.Both;     //データグリッドのスクロールバー表示を動的

            dGrid3.Rows.Clear();

            //見出し内容を中央表示にする
            dGrid3.ColumnHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;

            //見出しの視覚スタイルの無効化
            dGrid3.EnableHeadersVisualStyles = false;

            //行の高さを設定
            dGrid3.RowTemplate.Height = 28;

            //列と行の自動調整解除
            dGrid3.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dGrid3.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            // Decimals written back by dGrid3_CellValueChanged and by the Up/Down buttons are
            // formatted with the invariant culture, so they show a dot separator whatever the
            // system locale.
            dGrid3.DefaultCellStyle.FormatProvider =
                CultureInfo.InvariantCulture;


            for (int i = 0; i < dGrid3.ColumnCount; i++)
            {
                dGrid3.Columns[i].ReadOnly = true;
                dGrid3.Columns[i].Resizable = DataGridViewTriState.True;
                dGrid3.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dGrid3.Columns[i].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;
                dGrid3.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                dGrid3.Columns[i].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
            }

            // 値入力許可カラム
            dGrid3.Columns[COLS3.VALUE].ReadOnly = false;
            // VALUE and STEP get a white background to mark them as the editable cells; all others
            // keep ButtonFace.
            dGrid3.Columns[COLS3.VALUE].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            dGrid3.Columns[COLS3.VALUE].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            dGrid3.Columns[COLS3.STEP].ReadOnly = false;
            dGrid3.Columns[COLS3.STEP].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            dGrid3.Columns[COLS3.STEP].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            // 文字配置
            dGrid3.Columns[COLS3.UNIT].DefaultCellStyle.Alignment
                = dGrid3.Columns[COLS3.NAME].DefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleLeft;
            // STEP is set to MiddleRight a second time here, with the same value as above.
            dGrid3.Columns[COLS3.MIN].DefaultCellStyle.Alignment
                = dGrid3.Columns[COLS3.MAX].DefaultCellStyle.Alignment
                = dGrid3.Columns[COLS3.STEP].DefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleRight;
        }

        // 送信ボタン押下 //
        private void dGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // CellContentClick also fires for the text, combo and check box columns; only the SEND
            // column acts.
            DataGridView dgv = (DataGridView)sender;
            int ch = int.Parse(dgv.Tag.ToString());
            int Col = e.ColumnIndex;
            int Row = e.RowIndex;

            // Send制御ボタン
            if (Col == COLS.SEND)
                CanSend(ch, Row);
        }

        // 送信
        private void CanSend(int ch, int r)
        {
            // Sends one row as a single frame. The status and mode arrays are indexed by channel
            // in the same way as in Application_Idle.
            CAN_STATUS[] status = new CAN_STATUS[] 
                { FCanLine.Can1Status, FCanLine.Can2Status };
            CAN_MODE[] mode = new CAN_MODE[] 
                { FCanLine.Can1Mode, FCanLine.Can2Mode };
            // Bus-off and silent mode are refused with a message, and nothing is sent.
            if (status[ch] == CAN_STATUS.BUSOFF)
            {
                MessageBox.Show(Properties.Resources.MsgCannotSendBusOff,
                    Properties.Resources.MsgError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
            else if (mode[ch] == CAN_MODE.SILENT)
            {
                MessageBox.Show(Properties.Resources.MsgCannotSendSilentMode,
                    Properties.Resources.MsgError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                // 送信データの設定
                CAN_SEND cs = new CAN_SEND();
                cs.ChNo = (byte)ch;
                // TxType is 1 when the row's button reads "Update", which btnStart1_Click sets
                // only on rows that are part of a running cyclic send. This matches the TxType
                // used when those boxes were loaded; any other row sends with 0.
                cs.TxType = (byte)(
                    (dGrid[ch][COLS.SEND, r].Value.ToString() == "Update") ? 1 : 0);
                // The row index doubles as the box number, 0 to 19.
                cs.TxBoxNo = (byte)r;
                // TIME is parsed as decimal, ID and data bytes as hex, and DLC as decimal.
                // dGrid1_CellValueChanged keeps the cells in those forms; a cell in any other form
                // would make these parses throw.
                cs.Time = uint.Parse(GFuncs.GridValue(ref dGrid[ch], COLS.TIME, r));

                cs.IdType = (byte)(
                    (GFuncs.GridValue(ref dGrid[ch], COLS.ID_TYPE, r) == "STD(11bit)") ? 0 : 1);

                // IDの上位３ビットは無視して送信可能
                cs.ID = Convert.ToUInt32(
                    GFuncs.GridValue(ref dGrid[ch], COLS.ID, r), 16);

                // All eight data bytes are read and sent regardless of DLC; greyed-out bytes keep
                // whatever value they last held.
                cs.Dlc = byte.Parse(GFuncs.GridValue(ref dGrid[ch], COLS.DLC, r));
                cs.Data[0] = Convert.ToByte(
                    GFuncs.GridValue(ref dGrid[ch], COLS.D0, r), 16);
                cs.Data[1] = Convert.ToByte(
                    GFuncs.GridValue(ref dGrid[ch], COLS.D1, r), 16);
                cs.Data[2] = Convert.ToByte(
                    GFuncs.GridValue(ref dGrid[ch], COLS.D2, r), 16);
                cs.Data[3] = Convert.ToByte(
                    GFuncs.GridValue(ref dGrid[ch], COLS.D3, r), 16);
                cs.Data[4] = Convert.ToByte(
                    GFuncs.GridValue(ref dGrid[ch], COLS.D4, r), 16);
                cs.Data[5] = Convert.ToByte(
                    GFuncs.GridValue(ref dGrid[ch], COLS.D5, r), 16);
                cs.Data[6] = Convert.ToByte(
                    GFuncs.GridValue(ref dGrid[ch], COLS.D6, r), 16);
                cs.Data[7] = Convert.ToByte(
                    GFuncs.GridValue(ref dGrid[ch], COLS.D7, r), 16);

                // 送信データの送信
                if (!FCanLine.clCanSend(cs))
                {
                    // エラーメッセージ表示
                    MessageBox.Show(Properties.Resources.MsgCanSendError,
                        Properties.Resources.MsgError,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// The grid reuses one editing text box across cells, so each filter attached here is
        /// paired with a detach in dGrid_CellEndEdit. Without it, handlers would pile up and a
        /// filter would leak into columns it was not meant for.
        /// </summary>
        private void dGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // && binds tighter than ||, so this reads as a D0 to D7 column, or the ID column.
                if (COLS.D0 <= dgv.CurrentCell.ColumnIndex
                    && dgv.CurrentCell.ColumnIndex <= COLS.D7
                    || dgv.CurrentCell.ColumnIndex == 
                    COLS.ID)
                {
                    FdGridTextBox1 = (DataGridViewTextBoxEditingControl)e.Control;
                    FdGridTextBox1.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress1);
                }
                else if (COLS.TIME == dgv.CurrentCell.ColumnIndex)
                {
                    FdGridTextBox2 = (DataGridViewTextBoxEditingControl)e.Control;
                    FdGridTextBox2.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress2);
                }
            }
        }

        /// <summary>
        /// Detaches whichever filter is attached. Both fields are checked because either kind of
        /// column may have been the one edited.
        /// </summary>
        private void dGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FdGridTextBox1 != null)
            {
                FdGridTextBox1.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress1);
                FdGridTextBox1 = null;
            }
            if (FdGridTextBox2 != null)
            {
                FdGridTextBox2.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress2);
                FdGridTextBox2 = null;
            }
        }

        /// <summary>
        /// Hex filter: characters accepted by IsKeyCharUInt, and A-F, pass unchanged; a-f are
        /// turned into upper case; anything else is dropped by setting Handled.
        /// </summary>
        private void dataGridViewTextBox_KeyPress1(object sender, KeyPressEventArgs e)
        {
            if (GFuncs.IsKeyCharUInt(e)
                || 'A' <= e.KeyChar && e.KeyChar <= 'F')
            {
            }
            else if ('a' <= e.KeyChar && e.KeyChar <= 'f')
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
            else
                e.Handled = true;
        }
        /// <summary>
        /// TIME filter: only characters accepted by IsKeyCharUInt get through.
        /// </summary>
        private void dataGridViewTextBox_KeyPress2(object sender, KeyPressEventArgs e)
        {
            if (GFuncs.IsKeyCharUInt(e)) { }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Commits combo and check box edits at once, so CellValueChanged runs on each pick or tick
        /// rather than when the cell loses focus. This makes the DLC greying and the ID reformat on
        /// a type change immediate.
        /// </summary>
        private void dGrid1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if ((dgv.CurrentCellAddress.X == COLS.ID_TYPE
                || dgv.CurrentCellAddress.X == COLS.INTERVAL
                || dgv.CurrentCellAddress.X == COLS.DLC)
                && dgv.IsCurrentCellDirty)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Normalizes the edited cell and may write back to it, which raises this event again for
        /// the same cell. The second pass yields the same text, so the recursion ends there.
        /// </summary>
        private void dGrid1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int Col = e.ColumnIndex;
            int Row = e.RowIndex;
            // Header cells report -1 for the row or column and are ignored.
            if (0 > Col || 0 > Row) return;

            // Mono raises CellValueChanged for any new reference, even an equal one, so the
            // normalized texts written back below are interned to end the re-entry.
            // ID編集
            if (Col == COLS.ID_TYPE || Col == COLS.ID)
            {
                uint ID;
                // The ID is masked to the width of its type. With STD, typed "FFF" becomes 0xFFF &
                // 0x7FF = "7FF", and "1A" becomes "01A". With EXT, "20000001" becomes "00000001".
                // Changing the type of a row also reformats its ID this way: EXT "12345678"
                // switched to STD gives "678".
                if (GFuncs.UInt32TryParseHex(GFuncs.GridValue(ref dgv, COLS.ID, Row), out ID))
                {
                    if (dgv[COLS.ID_TYPE, Row].Value.ToString() == "STD(11bit)")
                    {
                        dgv[COLS.ID, Row].Value = string.Intern((ID & 0x7FF).ToString("X3"));
                    }
                    else
                    {
                        dgv[COLS.ID, Row].Value = string.Intern((ID & 0x1FFFFFFF).ToString("X8"));
                    }
                }
                else
                {
                    // An empty or unparsable ID becomes the largest ID of the selected type.
                    if (dgv[COLS.ID_TYPE, Row].Value.ToString() == "STD(11bit)")
                    {
                        dgv[COLS.ID, Row].Value = "7FF";
                    }
                    else
                    {
                        dgv[COLS.ID, Row].Value = "1FFFFFFF";
                    }
                }
            }

            // DLC編集
            else if (Col == COLS.DLC)
            {
                // DLC n leaves D0 to D(n-1) editable and makes the rest read-only and grey. For
                // example, DLC 3 opens D0 to D2 and locks D3 to D7. The locked bytes keep their
                // values.
                int dlc = int.Parse(dgv[Col, Row].Value.ToString());
                for (int i = 0; i < 8; i++)
                {
                    if (i < dlc)
                    {
                        dgv[COLS.D0 + i, Row].ReadOnly = false;
                        dgv[COLS.D0 + i, Row].Style.ForeColor = Color.Black;
                        dgv[COLS.D0 + i, Row].Style.BackColor = Color.White;
                    }
                    else
                    {
                        dgv[COLS.D0 + i, Row].ReadOnly = true;
                        dgv[COLS.D0 + i, Row].Style.ForeColor = Color.Silver;
                        dgv[COLS.D0 + i, Row].Style.BackColor = SystemColors.Control;
                    }
                }
            }

            // バイト編集
            else if (COLS.D0 <= Col && Col <= COLS.D7)
            {
                // Only the low byte is kept, in two hex digits: "1FF" becomes "FF" and "A" becomes
                // "0A". Unparsable input becomes "00".
                uint datahex;
                if (GFuncs.UInt32TryParseHex(GFuncs.GridValue(ref dgv, Col, Row), out datahex))
                {
                    dgv[Col, Row].Value = string.Intern((datahex & 0xFF).ToString("X2"));
                }
                else
                {
                    dgv[Col, Row].Value = "00";
                }
            }

            // 周期許可編集
            else if (Col == COLS.INTERVAL)
            {
                // The check box value is a bool, so its text is "True" or "False". Only the
                // INTERVAL and TIME cells of this row are recoloured.
                if (bool.Parse(dgv[COLS.INTERVAL, Row].Value.ToString()))
                {
                    dgv[COLS.INTERVAL, Row].Style.ForeColor = Color.Black;
                    dgv[COLS.INTERVAL, Row].Style.BackColor = Color.White;
                    dgv[COLS.TIME, Row].Style.ForeColor = Color.Black;
                    dgv[COLS.TIME, Row].Style.BackColor = Color.White;
                }
                else
                {
                    dgv[COLS.INTERVAL, Row].Style.ForeColor = Color.Silver;
                    dgv[COLS.INTERVAL, Row].Style.BackColor = SystemColors.Control;
                    dgv[COLS.TIME, Row].Style.ForeColor = Color.Silver;
                    dgv[COLS.TIME, Row].Style.BackColor = SystemColors.Control;
                }
            }

            // 周期時間編集
            else if (Col == COLS.TIME)
            {
                // The initial 1000 is overwritten by TryParse, which outputs 0 on failure, so the
                // fallback comes from the literal "1000". A valid entry is rewritten without
                // leading zeros, so "0050" becomes "50".
                uint pt = 1000;
                if (uint.TryParse(GFuncs.GridValue(ref dgv, Col, Row), out pt))
                {
                    dgv[Col, Row].Value = string.Intern(pt.ToString());
                }
                else
                {
                    dgv[Col, Row].Value = "1000";
                }
            }

            // Every cell change counts as an edit, including the writes made by LoadGrid, which is
            // why frmCanSend_Load resets the flag.
            FbEdited = true;
        }


        // コントロールメソッド //
        private bool IsCheck(ref DataGridView dgv, int ColNo)
        {
            // Returns on the first row whose cell reads true. It relies on every row holding a
            // value, which LoadGrid ensures for the INTERVAL column.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (bool.Parse(dgv[ColNo, i].Value.ToString()))
                    return true;
            }
            return false;
        } // IsCheck

        /// <summary>
        /// Shared by both Start buttons; the channel comes from the button's Tag.
        /// </summary>
        private void btnStart1_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int ch = int.Parse(btn.Tag.ToString());
            // Silent mode is checked here, but bus-off is not, because Application_Idle already
            // disables Start in that state.
            if ((ch == 0 && FCanLine.Can1Mode == CAN_MODE.SILENT)
                || (ch == 1 && FCanLine.Can2Mode == CAN_MODE.SILENT))
            {
                MessageBox.Show(Properties.Resources.MsgCannotSendSilentMode,
                    Properties.Resources.MsgError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
            else if (!IsCheck(ref dGrid[ch], COLS.INTERVAL))
            {
                // スケジュールの許可がないとき
                if (rdoSchedule[ch].Checked)
                {
                    // With no row enabled, the message names schedule or interval sending,
                    // according to the selected mode.
                    MessageBox.Show(Properties.Resources.MsgScheduleNotEnabled,
                        Properties.Resources.MsgError,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.MsgIntervalNotEnabled,
                        Properties.Resources.MsgError,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // 送信データのセット
                bool[] enable = new bool[20];
                // Every row is loaded into its box, enabled or not. The enable array, sized for
                // the 20 rows, tells clCanCycStart which boxes take part.
                for (int i = 0; i < dGrid[ch].Rows.Count; i++)
                {
                    CAN_SEND msg = new CAN_SEND();
                    msg.ChNo = (byte)ch;    // チャネル番号セット
                    msg.TxType = 1; // 周期送信
                    msg.TxBoxNo = (byte)i;   // ボックス番号

                    // 周期時間取得
                    msg.Time = uint.Parse(GFuncs.GridValue(ref dGrid[ch], COLS.TIME, i));

                    // IDタイプ取得
                    msg.IdType = (byte)(
                        (GFuncs.GridValue(ref dGrid[ch], COLS.ID_TYPE, i) == "STD(11bit)") ? 0 : 1);

                    // IDの上位３ビットは無視して送信可能
                    msg.ID = Convert.ToUInt32(
                        GFuncs.GridValue(ref dGrid[ch], COLS.ID, i), 16);

                    // DLC数値取得
                    msg.Dlc = byte.Parse(GFuncs.GridValue(ref dGrid[ch], COLS.DLC, i));

                    msg.Data[0] = Convert.ToByte(
                        GFuncs.GridValue(ref dGrid[ch], COLS.D0, i), 16);
                    msg.Data[1] = Convert.ToByte(
                        GFuncs.GridValue(ref dGrid[ch], COLS.D1, i), 16);
                    msg.Data[2] = Convert.ToByte(
                        GFuncs.GridValue(ref dGrid[ch], COLS.D2, i), 16);
                    msg.Data[3] = Convert.ToByte(
                        GFuncs.GridValue(ref dGrid[ch], COLS.D3, i), 16);
                    msg.Data[4] = Convert.ToByte(
                        GFuncs.GridValue(ref dGrid[ch], COLS.D4, i), 16);
                    msg.Data[5] = Convert.ToByte(
                        GFuncs.GridValue(ref dGrid[ch], COLS.D5, i), 16);
                    msg.Data[6] = Convert.ToByte(
                        GFuncs.GridValue(ref dGrid[ch], COLS.D6, i), 16);
                    msg.Data[7] = Convert.ToByte(
                        GFuncs.GridValue(ref dGrid[ch], COLS.D7, i), 16);

                    // 周期送信データのセット
                    enable[i] = bool.Parse(dGrid[ch][COLS.INTERVAL, i].Value.ToString());

                    // The first box that fails to load aborts the start with a message. Boxes
                    // loaded before it stay loaded, IntervalF stays false and Start stays enabled.
                    if (!FCanLine.clCanSend(msg))
                    {
                        // データセットのエラーのためリターン
                        // エラーメッセージ表示
                        MessageBox.Show(Properties.Resources.MsgSendDataUpdateError,
                            Properties.Resources.MsgError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                // リピート回数取得 
                ushort rCount = (ushort)GFuncs.ToIntDef(
                    txbRepeCount[ch].Text, 0);

                // 周期送信の開始
                if (!FCanLine.clCanCycStart((byte)ch, enable,
                    (rdoSchedule[ch].Checked) 
                        ? (byte)1
                        : (byte)0, 
                    rCount))
                {
                    // エラーメッセージ表示
                    string strMsg = (rdoSchedule[ch].Checked)
                        ? Properties.Resources.MsgScheduleSendStartError
                        : Properties.Resources.MsgIntervalSendStartError;
                    // The repeat count handed to clCanCycStart comes from the text box, with 0 as
                    // the fallback, cast to ushort. Values above 65535 wrap, so 70000 becomes
                    // 4464. The mode byte is 1 for schedule and 0 for interval.
                    MessageBox.Show(strMsg,
                        Properties.Resources.MsgError,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // 送信ボタンテキスト 更新
                    for (int i = 0; i < dGrid[ch].Rows.Count; i++)
                    {
                        // Only enabled rows switch to "Update". CanSend relies on that text to
                        // send those rows with TxType 1.
                        if (enable[i])
                        {
                            dGrid[ch][COLS.SEND, i].Value = "Update";
                        }
                    }

                    // 周期ｺﾗﾑ制御
                    dGrid[ch].Columns[COLS.INTERVAL].ReadOnly = true;

                    // 周期送信中ようにする
                    this.IntervalF[ch] = true;
                }
            }
        } // btnStart1_Click

        /// <summary>
        /// Shared by both Stop buttons. If clCanCycStop fails, the channel stays marked as running.
        /// </summary>
        private void btnStop1_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int ch = int.Parse(btn.Tag.ToString());
            if (!FCanLine.clCanCycStop((byte)ch))
            {
                // エラーメッセージ表示
                string strMsg = (rdoSchedule[ch].Checked)
                    ? Properties.Resources.MsgScheduleSendStopError
                    : Properties.Resources.MsgIntervalSendStopError;
                MessageBox.Show(strMsg,
                    Properties.Resources.MsgError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                // 送信ボタンテキスト 更新
                for (int i = 0; i < dGrid[ch].Rows.Count; i++)
                {
                    // Every row is reset, not only the enabled ones, the same as in the bus-off
                    // branch of Application_Idle.
                    dGrid[ch][COLS.SEND, i].Value = "Send";
                }

                // 周期ｺﾗﾑ制御
                dGrid[ch].Columns[COLS.INTERVAL].ReadOnly = false;

                // 周期送信実行状態をオフにする
                this.IntervalF[ch] = false;
            }
        } // btnStop1_Click
        // ...コントロールメソッド


        #region "CanLineProject との入出力関係"
        // Prj → grid //
        private void LoadGrid()
        {
            // グリッド内初期化
            for (int ch = 0; ch < CanLineCtrl.CAN_CHANNEL; ch++)
            {
                // Each write here raises dGrid1_CellValueChanged: the ID is reformatted, DLC greys
                // bytes, INTERVAL colours the row and TIME turns the stored number into text.
                // ID_TYPE is written before ID, so the ID is formatted for the row's own type.
                for (int r = 0; r < 20; r++)
                {
                    dGrid[ch][COLS.NUMBER, r].Value = (r + 1).ToString();
                    if (FPrj.CanSend[ch, r].IdType == 0)
                    {
                        // The combo value is set to the item object itself, so it matches an entry
                        // of the list.
                        dGrid[ch][COLS.ID_TYPE, r].Value = Column002.Items[0];
                        dGrid[ch][COLS.ID, r].Value = FPrj.CanSend[ch, r].ID.ToString("X3");
                    }
                    else
                    {
                        dGrid[ch][COLS.ID_TYPE, r].Value = Column002.Items[1];
                        dGrid[ch][COLS.ID, r].Value = FPrj.CanSend[ch, r].ID.ToString("X8");
                    }
                    dGrid[ch][COLS.DLC, r].Value = FPrj.CanSend[ch, r].Dlc.ToString();
                    for (int j = 0; j < 8; j++)
                    {
                        dGrid[ch][COLS.D0 + j, r].Value = FPrj.CanSend[ch, r].Data[j].ToString("X2");
                    }
                    // The check box cell receives the project's bool directly.
                    dGrid[ch][COLS.INTERVAL, r].Value = 
                        FPrj.CanSend[ch, r].Interval;
                    dGrid[ch][COLS.TIME, r].Value = FPrj.CanSend[ch, r].Time;
                    dGrid[ch][COLS.SEND, r].Value = "Send";
                }

                // スケジュール
                if (FPrj.CanSendType[ch] == 0)
                {
                    // Setting Checked raises rdoInterval1_CheckedChanged, which enables or
                    // disables the step panel and sets the INTERVAL header text.
                    rdoInterval[ch].Checked = true;
                }
                else
                {
                    rdoSchedule[ch].Checked = true;
                }
                txbRepeCount[ch].Text = FPrj.CanRepeCount[ch].ToString();
            }
        } // LoadGrid

        // 項目保存
        private void SaveGrid()
        {
            // Writes every send-grid row back to FPrj.CanSend. Unparsable cells fall back to ID 0,
            // DLC 8, data bytes 0, time 1000 and interval false.
            for (int ch = 0; ch < CanLineCtrl.CAN_CHANNEL; ch++)
            {
                for (int r = 0; r < 20; r++)
                {
                    // EXT is stored only when the text equals Items[1]; any other text is saved as
                    // STD (0).
                    FPrj.CanSend[ch, r].IdType = 
                        (byte)(
                        (GFuncs.GridValue(ref dGrid[ch], COLS.ID_TYPE, r)
                        == Column002.Items[1].ToString())
                        ? 1 : 0);
                    FPrj.CanSend[ch, r].ID =
                        GFuncs.HexStrToUInt32Def(GFuncs.GridValue(ref dGrid[ch], COLS.ID, r), 0);
                    FPrj.CanSend[ch, r].Dlc = 
                        GFuncs.ToByteDef(GFuncs.GridValue(ref dGrid[ch], COLS.DLC, r), 8);
                    for (int c = 0; c < 8; c++)
                    {
                        FPrj.CanSend[ch, r].Data[c] =
                            GFuncs.HexStrToByteDef(GFuncs.GridValue(ref dGrid[ch], COLS.D0 + c, r), 0);
                    }
                    FPrj.CanSend[ch, r].Time =
                        GFuncs.ToUInt32Def(GFuncs.GridValue(ref dGrid[ch], COLS.TIME, r), 1000);
                    FPrj.CanSend[ch, r].Interval =
                        GFuncs.ToBoolDef(GFuncs.GridValue(ref dGrid[ch], COLS.INTERVAL, r), false);
                }

                // スケジュール
                FPrj.CanSendType[ch] = (rdoInterval[ch].Checked) ? 0 : 1;
                // Send type is 0 for interval and 1 for schedule. A repeat count that is not
                // numeric is saved as 0.
                FPrj.CanRepeCount[ch] = GFuncs.ToIntDef(txbRepeCount[ch].Text, 0);
            }
            // Marks the project as modified.
            FPrj.Edited = true;
        } // SaveGrid
        #endregion

        #region "テスト用"
        /// <summary>
        /// Test-only buttons that forward to FCanLine's debug send start and stop.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FCanLine.clCanDebugSendStart();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            FCanLine.clCanDebugSendStop();
        }
        #endregion

        #region "スケジュール送信"
        /// <summary>
        /// Shared by all four radio buttons. Switching mode raises it twice, once for the button
        /// being unchecked and once for the one being checked. Both passes read rdoSchedule, so the
        /// result is the same.
        /// </summary>
        private void rdoInterval1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = (RadioButton)sender;
            int ch = int.Parse(rdo.Tag.ToString());
            if (rdoSchedule[ch].Checked)
            {
                pnlStep[ch].Enabled = true;
                // The "\r\n" breaks the header into two lines, which show because InitDataGrid set
                // header wrapping.
                dGrid[ch].Columns[COLS.INTERVAL].HeaderText = "Schedule\r\nEnable";
            }
            else
            {
                pnlStep[ch].Enabled = false;
                dGrid[ch].Columns[COLS.INTERVAL].HeaderText = "Interval\r\nEnable";
            }
            FbEdited = true;
        }

        /// <summary>
        /// Blocks every character that IsKeyCharUInt rejects.
        /// </summary>
        private void txbRepeCount1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!GFuncs.IsKeyCharUInt(e)) e.Handled = true;
        }

        /// <summary>
        /// Also fires when LoadGrid or txbRepeCount1_Validating set the text.
        /// </summary>
        private void txbRepeCount1_TextChanged(object sender, EventArgs e)
        {
            FbEdited = true;
        }

        /// <summary>
        /// Shared by both send grids.
        /// </summary>
        private void dGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // Enter toggles every selected cell in the INTERVAL column while that column is
            // editable, which is not the case during a cyclic send. Values that do not parse as
            // bool are left alone. Each toggle raises CellValueChanged, which recolours the row.
            if (e.KeyData == Keys.Return)
            {
                foreach (DataGridViewCell Sel in dgv.SelectedCells)
                {
                    if (Sel.ColumnIndex == COLS.INTERVAL)
                    {
                        if (!dgv.Columns[Sel.ColumnIndex].ReadOnly)
                        {
                            bool bEdit = false;
                            if (bool.TryParse(Sel.Value.ToString(), out bEdit))
                            {
                                Sel.Value = !bEdit;
                            }
                        }
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // The validator accepts hex for ID and data columns and decimal digits for TIME.
                // It rejects every other column, so combo, check box, number and button cells are
                // not pasted into.
                GFuncs.PasteText(dgv, Clipboard.GetText(), (int c, string value) =>
                {
                    if (c == COLS.ID || COLS.D0 <= c && c <= COLS.D7)
                    {
                        uint tmpuint;
                        return GFuncs.UInt32TryParseHex(value, out tmpuint);
                    }
                    else if (c == COLS.TIME)
                    {
                        uint tmpuint;
                        return uint.TryParse(value, out tmpuint);
                    }

                    return false;
                });
            }
        }

        /// <summary>
        /// Text that is not an int is replaced with "0"; an empty box, for example, becomes "0".
        /// e.Cancel is never set, so focus always moves on.
        /// </summary>
        private void txbRepeCount1_Validating(object sender, CancelEventArgs e)
        {
            TextBox txb = (TextBox)sender;
            int code;
            if (!int.TryParse(txb.Text, out code))
            {
                txb.Text = "0";
            }
        }
        #endregion
        #region "タブ3：シグナル一覧追加"
        /// <summary>
        /// Leaving the signal page for the send page saves dGrid3 to the project. Entering the
        /// signal page rebuilds it from the current send grids rather than from the project, so
        /// unsaved send-table edits are reflected.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TmpTabIndex == 1 && tabControl2.SelectedIndex == 0)
            {
                // タブ2→1
                // データを保存しておく
                SaveGrid3();
            }
            else if (tabControl2.SelectedIndex == 1)
            {
                // タブ1→2
                // シグナル一覧の表示
                LoadGrid3();
            }
            TmpTabIndex = tabControl2.SelectedIndex;
        }
        /// <summary>
        /// Builds one row for each channel, box and signal where the box's ID and ID type equal the
        /// signal's. Rows come out grouped by channel, then box, then signal order, and
        /// dGrid3_CellPainting relies on that grouping to merge cells.
        /// </summary>
        private void LoadGrid3()
        {
            // Row adds and CurrentCell changes below raise SelectionChanged; bLoad keeps that from
            // reopening the detail window.
            bLoad = true;
            // Redraw is suspended while rows are cleared and re-added, and restored in finally.
            GFuncs.SuspendRedraw(dGrid3);
            try
            {
                // データグリッドビューの表示位置特定
                int disp = dGrid3.FirstDisplayedScrollingRowIndex;
                int sel = (dGrid3.CurrentCell != null)
                    ? dGrid3.CurrentCell.RowIndex : 0;

                // データグリッドビューの初期化
                dGrid3.Rows.Clear();

                // Project→Gridview
                for (int ch = 0; ch < CanLineCtrl.CAN_CHANNEL; ch++)
                {
                    // Reads the send grids rather than FPrj.CanSend, so IDs edited on the send
                    // page are used even before they are saved.
                    for (int r = 0; r < dGrid[ch].Rows.Count; r++)
                    {
                        // Boxes whose ID cell reads empty are skipped.
                        if (GFuncs.GridValue(ref dGrid[ch], COLS.ID, r) != "")
                        {
                            uint ID = Convert.ToUInt32(
                                GFuncs.GridValue(ref dGrid[ch], COLS.ID, r), 16);
                            byte IdType =
                                (byte)((GFuncs.GridValue(ref dGrid[ch], COLS.ID_TYPE, r)
                                == Column002.Items[1].ToString()) ? 1 : 0);

                            // A box can match several signals, and each match becomes its own row.
                            for (int i = 0; i < FPrj.Signals[ch].Count; i++)
                            {
                                CanLineProj.SIGNAL_INFO Sig = FPrj.Signals[ch][i];
                                if (ID == Sig.ID && IdType == Sig.IdType)
                                {
                                    int newRow = dGrid3.Rows.Add();
                                    dGrid3[COLS3.CH, newRow].Value = (ch + 1).ToString();
                                    dGrid3[COLS3.NUMBER, newRow].Value = (r + 1).ToString();
                                    if (Sig.IdType == 0)
                                    {
                                        dGrid3[COLS3.ID, newRow].Value = Sig.ID.ToString("X3");
                                    }
                                    else
                                    {
                                        dGrid3[COLS3.ID, newRow].Value = Sig.ID.ToString("X8");
                                    }
                                    dGrid3[COLS3.NAME, newRow].Value = Sig.Name;
                                    // FindIndex gives -1 when no value is saved for this channel,
                                    // box and signal name; the value then starts at "0" with step
                                    // "1".
                                    int SigValueNo = FPrj.CanSignalValues.FindIndex(
                                        m => m.Ch == ch && m.BoxNo == r
                                            && m.SignalName == Sig.Name);

                                    // 最小値・最大値
                                    decimal min = 0;
                                    decimal max = 0;
                                    // GetValueRange fills min and max through ref; they are stored
                                    // as decimals. MIN and MAX are written before VALUE on
                                    // purpose: writing VALUE raises dGrid3_CellValueChanged, which
                                    // clamps a loaded value into this range silently, since the
                                    // grid is not in edit mode.
                                    FPrj.GetValueRange(Sig, ref min, ref max);
                                    dGrid3[COLS3.MIN, newRow].Value = min;
                                    dGrid3[COLS3.MAX, newRow].Value = max;

                                    if (0 <= SigValueNo)
                                    {
                                        decimal tmpdec;
                                        // A saved value is kept as text only if it parses as a
                                        // decimal; otherwise the row shows "0".
                                        if (GFuncs.TryParseDecimal(FPrj.CanSignalValues[SigValueNo].Value, out tmpdec))
                                        {
                                            dGrid3[COLS3.VALUE, newRow].Value =
                                                FPrj.CanSignalValues[SigValueNo].Value;
                                        }
                                        else // 値が不正なとき
                                        {
                                            dGrid3[COLS3.VALUE, newRow].Value = "0";
                                        }
                                        dGrid3[COLS3.STEP, newRow].Value =
                                            FPrj.CanSignalValues[SigValueNo].Step;
                                    }
                                    else
                                    {
                                        dGrid3[COLS3.VALUE, newRow].Value = "0";
                                        dGrid3[COLS3.STEP, newRow].Value = "1";
                                    }
                                    dGrid3[COLS3.UPDATE, newRow].Value = "Update";
                                    dGrid3[COLS3.UNIT, newRow].Value = Sig.Unit;
                                    dGrid3[COLS3.DOWN, newRow].Value = "Down";
                                    dGrid3[COLS3.UP, newRow].Value = "Up";

                                    // Index into FPrj.Signals[ch], hidden in the last column for
                                    // later lookups.
                                    dGrid3[COLS3.INDEX, newRow].Value = i;
                                }
                            }
                        }
                    }
                }

                // 前回表示位置
                if (0 <= disp && disp < dGrid3.Rows.Count)
                {
                    // The old scroll position and selected row are restored only while those
                    // indexes still exist in the rebuilt grid.
                    dGrid3.FirstDisplayedScrollingRowIndex = disp;
                }
                if (0 <= sel && sel < dGrid3.Rows.Count)
                {
                    // The selection lands on the VALUE column, ready for typing.
                    dGrid3.CurrentCell = dGrid3[COLS3.VALUE, sel];
                }
            }
            finally
            {
                // Runs even if building the rows throws, so redraw and bLoad are always restored.
                GFuncs.ResumeRedraw(dGrid3);
                bLoad = false;
            }
        }
        /// <summary>
        /// Replaces the whole CanSignalValues list with the rows currently shown, so saved values
        /// for signals that no longer match any box are dropped. Channel and box are stored
        /// zero-based, by subtracting 1 from the shown numbers.
        /// </summary>
        private void SaveGrid3()
        {
            FPrj.CanSignalValues.Clear();
            for (int Row = 0; Row < dGrid3.Rows.Count; Row++)
            {
                CanLineProj.CAN_SIGNAL_VALUE Sig = new CanLineProj.CAN_SIGNAL_VALUE();
                Sig.Ch = int.Parse(dGrid3[COLS3.CH, Row].Value.ToString()) - 1;
                Sig.BoxNo = int.Parse(dGrid3[COLS3.NUMBER, Row].Value.ToString()) - 1;
                Sig.SignalName = dGrid3[COLS3.NAME, Row].Value.ToString();
                Sig.Value = GFuncs.GridValue(ref dGrid3, COLS3.VALUE, Row);
                Sig.Step = GFuncs.GridValue(ref dGrid3, COLS3.STEP, Row);
                FPrj.CanSignalValues.Add(Sig);
            }
            FPrj.Edited = true;
        }
        /// <summary>
        /// Attaches the decimal key filter only to the VALUE and STEP editors; dGrid3_CellEndEdit
        /// detaches it.
        /// </summary>
        private void dGrid3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                if (COLS3.VALUE == dgv.CurrentCell.ColumnIndex
                    || COLS3.STEP == dgv.CurrentCell.ColumnIndex)
                {
                    FdGridTextBox3 = (DataGridViewTextBoxEditingControl)e.Control;
                    FdGridTextBox3.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress3);
                }
            }
        }
        /// <summary>
        /// Blocks every character that IsKeyCharFloat rejects.
        /// </summary>
        private void dataGridViewTextBox_KeyPress3(object sender, KeyPressEventArgs e)
        {
            if (GFuncs.IsKeyCharFloat(e)) { }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Paired with dGrid3_EditingControlShowing, so the reused editing box never carries more
        /// than one filter.
        /// </summary>
        private void dGrid3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FdGridTextBox3 != null)
            {
                FdGridTextBox3.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress3);
                FdGridTextBox3 = null;
            }
        }
        /// <summary>
        /// Clamps VALUE into the row's MIN/MAX range. Rows whose value, MIN or MAX does not parse
        /// are left unchanged.
        /// </summary>
        private void dGrid3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int Col = e.ColumnIndex;
            int Row = e.RowIndex;
            if (0 > Col || 0 > Row) return;
            if (e.RowIndex == dgv.NewRowIndex)
                return;

            // 現在値
            if (e.ColumnIndex == COLS3.VALUE)
            {
                decimal val;
                decimal min;
                decimal max;

                if(GFuncs.TryParseDecimal(GFuncs.GridValue(ref dgv, Col, Row), out val)
                    && GFuncs.TryParseDecimal(GFuncs.GridValue(ref dgv, COLS3.MIN, Row), out min)
                    && GFuncs.TryParseDecimal(GFuncs.GridValue(ref dgv, COLS3.MAX, Row), out max))
                {
                    // The value is clamped to the signal's range. For example, with min 0 and max
                    // 100, typing 150 gives 100. The message appears only for a user edit (the
                    // cell is in edit mode; Mono has already cleared IsCurrentCellDirty here);
                    // paste and the Up/Down buttons clamp silently.
                    if (val < min)
                    {
                        val = min;
                        // 編集中は表示しない
                        if (dgv.IsCurrentCellInEditMode)
                        {
                            MessageBox.Show(string.Format(Properties.Resources.MsgBelowMinimum, min),
                                Properties.Resources.MsgError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                        }
                    }
                    else if (val > max)
                    {
                        val = max;
                        if (dgv.IsCurrentCellInEditMode)
                        {
                            MessageBox.Show(string.Format(Properties.Resources.MsgAboveMaximum, max),
                                Properties.Resources.MsgError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                        }
                    }
                    // The clamped value is written back as a decimal, not text. Since it is
                    // already in range, the next pass through this handler leaves it unchanged
                    // (and does not write it again, since Mono would raise this event once more).
                    if (!val.Equals(dgv[Col, Row].Value)) dgv[Col, Row].Value = val;
                }
            }
            // Only user typing counts as an edit. Writes from LoadGrid3 and from clamping do not
            // set the flag; paste and the buttons set it themselves.
            if (dgv.IsCurrentCellInEditMode)
            {
                FbEdited = true;
            }
        }
        /// <summary>
        /// Button columns of the signal page: Update pushes the current value into the send bytes,
        /// and Down and Up step it first.
        /// </summary>
        private void dGrid3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int Col = e.ColumnIndex;
            int Row = e.RowIndex;

            if (COLS3.UPDATE == Col)
            {
                // The value is not changed, only copied into the data bytes, with a resend when
                // that box is running.
                UpdateSignal(dgv, Row);
            }
            else if (COLS3.DOWN == Col || COLS3.UP == Col)
            {
                decimal val;
                decimal step;
                decimal min;
                decimal max;

                if(GFuncs.TryParseDecimal(GFuncs.GridValue(ref dgv, COLS3.VALUE, Row), out val)
                    && GFuncs.TryParseDecimal(GFuncs.GridValue(ref dgv, COLS3.STEP, Row), out step)
                    && GFuncs.TryParseDecimal(GFuncs.GridValue(ref dgv, COLS3.MIN, Row), out min)
                    && GFuncs.TryParseDecimal(GFuncs.GridValue(ref dgv, COLS3.MAX, Row), out max))
                {
                    // The step is applied, then the result is clamped. With value 10, step 2.5 and
                    // max 12, Up gives 12.5, which is cut to 12. Rows where any of the four cells
                    // fails to parse are ignored.
                    if (COLS3.DOWN == Col)
                    {
                        val = val - step;
                    }
                    else
                    {
                        val = val + step;
                    }
                    if (min > val) val = min;
                    if (max < val) val = max;
                    // Writing the decimal raises dGrid3_CellValueChanged. The grid is not in edit
                    // mode, so no message appears, and the value is already in range.
                    dgv[COLS3.VALUE, Row].Value = val;
                    UpdateSignal(dgv, Row);

                    FbEdited = true;
                }
            }
        }

        // 現在値→CANデータに反映させる
        private void UpdateSignal(DataGridView dgv, int r)
        {
            // CH and NUMBER are shown one-based, so 1 is subtracted to index the send grids and
            // the boxes.
            int ch = int.Parse(dgv[COLS3.CH, r].Value.ToString()) - 1;
            int No = int.Parse(dgv[COLS3.NUMBER, r].Value.ToString()) - 1;
            string SigNm = dgv[COLS3.NAME, r].Value.ToString();

            // 値チェック
            decimal val;
            // If VALUE does not parse, the bytes are left as they are, but the resend below can
            // still take place.
            if (GFuncs.TryParseDecimal(GFuncs.GridValue(ref dgv, COLS3.VALUE, r), out val))
            {
                // 送信バイトへ物理伝送値の設定
                int sigNo = int.Parse(dgv[COLS3.INDEX, r].Value.ToString());
                // The row's eight bytes are read from the send grid, handed to FPrj.SetPhyValue
                // with the signal definition, and then written back as hex. Whatever SetPhyValue
                // leaves in the array becomes the box's data. Those writes raise
                // dGrid1_CellValueChanged on the send grid, which sets FbEdited.
                byte[] data = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
                for (int x = 0; x < 8; x++)
                {
                    data[x] =
                        Convert.ToByte(GFuncs.GridValue(ref dGrid[ch], COLS.D0 + x, No), 16);
                }
                FPrj.SetPhyValue(data, FPrj.Signals[ch][sigNo], val);

                // 送信バイト更新
                for (int x = 0; x < 8; x++)
                {
                    dGrid[ch][COLS.D0 + x, No].Value = data[x].ToString("X2");
                }
            }

            // Mcanにデータの設定発行
            CAN_STATUS status = (ch == 0) ? FCanLine.Can1Status : FCanLine.Can2Status;
            // Resends only while the bus is on, a cyclic send runs on that channel and this box is
            // enabled. CanSend then finds "Update" on the row and sends with TxType 1. Otherwise
            // the change stays in the grid until the box is next sent.
            if (status == CAN_STATUS.BUSON && IntervalF[ch])
            {
                if (bool.Parse(dGrid[ch][COLS.INTERVAL, No].Value.ToString()))
                {
                    CanSend(ch, No);
                }
            }
        }

        /// <summary>
        /// Colours live cells and draws CH, NUMBER and ID as merged blocks across rows that share
        /// them.
        /// </summary>
        private void dGrid3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int Col = e.ColumnIndex;
            int Row = e.RowIndex;
            // The header row is -1 and keeps the default painting.
            if (Row == -1) return;

            // chNo, no, SigNo を取り出す
            if (COLS3.VALUE == Col || COLS3.STEP == Col)
            {
                // VALUE and STEP turn yellow when their box is part of a running cyclic send,
                // showing that edits go out at once through UpdateSignal. The Refresh in
                // Application_Idle keeps this colouring current.
                int ch = int.Parse(dgv[COLS3.CH, Row].Value.ToString()) - 1;
                int No = int.Parse(dgv[COLS3.NUMBER, Row].Value.ToString()) - 1;

                CAN_STATUS status = (ch == 0) ? FCanLine.Can1Status : FCanLine.Can2Status;
                if (status == CAN_STATUS.BUSON && IntervalF[ch])
                {
                    dgv[Col, Row].Style.BackColor =
                        bool.Parse(dGrid[ch][COLS.INTERVAL, No].Value.ToString())
                        ? Color.Yellow : Color.White;
                }
                else
                {
                    dgv[Col, Row].Style.BackColor =
                        Color.White;
                }
            }

            // 結合セルの描写
            if (COLS3.NUMBER == Col || COLS3.ID == Col
                || COLS3.CH == Col)
            {
                // CHの行の上から下までを順番に処理
                int stRow = Row, edRow = Row;

                // NUMBER and ID merge over adjacent rows with the same channel and box; CH merges
                // over rows with the same channel. For example, if rows 3 to 5 are channel 1, box
                // 2, painting row 4 walks up to stRow 3 and down to edRow 5.
                if (COLS3.NUMBER == Col || COLS3.ID == Col)
                {
                    // 数値取出し用
                    // CHとNumber から開始行と終了行を探す
                    string CH = dgv[COLS3.CH, Row].Value.ToString();
                    string NUM = dgv[COLS3.NUMBER, Row].Value.ToString();
                    while (0 < stRow)
                    {
                        string tmpCH = dgv[COLS3.CH, stRow - 1].Value.ToString();
                        string tmpNUM = dgv[COLS3.NUMBER, stRow - 1].Value.ToString();
                        if (tmpCH != CH || tmpNUM != NUM) break;
                        stRow--;
                    }

                    int MaxRow = dgv.Rows.Count - 1;
                    while (edRow < MaxRow)
                    {
                        string tmpCH = dgv[COLS3.CH, edRow + 1].Value.ToString();
                        string tmpNUM = dgv[COLS3.NUMBER, edRow + 1].Value.ToString();
                        if (tmpCH != CH || tmpNUM != NUM) break;
                        edRow++;
                    }
                }
                else
                {
                    // CHの行数取出し用
                    string CH = dgv[COLS3.CH, Row].Value.ToString();
                    while (0 < stRow)
                    {
                        string tmpCH = dgv[COLS3.CH, stRow - 1].Value.ToString();
                        if (tmpCH != CH) break;
                        stRow--;
                    }

                    int MaxRow = dgv.Rows.Count - 1;
                    while (edRow < MaxRow)
                    {
                        string tmpCH = dgv[COLS3.CH, edRow + 1].Value.ToString();
                        if (tmpCH != CH) break;
                        edRow++;
                    }
                }

                // 書いていく
                int MaxCount = edRow - stRow + 1;
                // GetCellDisplayRectangle with cutOverflow returns an empty rectangle for rows
                // that are not on screen. Their heights add nothing, and X, Y and Width come from
                // the first row of the run that is displayed when the top of the run is scrolled
                // out.
                Rectangle r = dgv.GetCellDisplayRectangle(Col, stRow, true);
                for (int i = 1; i < MaxCount; i++)
                {
                    Rectangle r2 = dgv.GetCellDisplayRectangle(Col, stRow + i, true);
                    r.Height += r2.Height;
                    if (r.X == 0) r.X = r2.X;
                    if (r.Y == 0) r.Y = r2.Y;
                    if (r.Width == 0) r.Width = r2.Width;
                }

                // Shifted up and left by one pixel so the border covers the neighbouring grid
                // lines.
                r.X -= 1;
                r.Y -= 1;

                // The block is filled with this cell's back colour and outlined in the grid
                // colour. The text always comes from the top row of the run.
                using (SolidBrush brush = new SolidBrush(e.CellStyle.BackColor))
                using (Pen pen = new Pen(dgv.GridColor))
                {
                    e.Graphics.FillRectangle(brush, r);
                    e.Graphics.DrawRectangle(pen, r);
                }
                TextRenderer.DrawText(e.Graphics, dgv[Col, stRow].Value.ToString(),
                    e.CellStyle.Font, r, e.CellStyle.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                // Handled suppresses the default painting of this cell. Every cell of the run
                // repaints the same merged block.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens a read-only detail window for the selected signal, reusing the last window's
        /// position.
        /// </summary>
        private void btnSignalDetails_Click(object sender, EventArgs e)
        {
            if (dGrid3.CurrentCell == null) return;

            int r = dGrid3.CurrentCell.RowIndex;
            int sigNo = int.Parse(dGrid3[COLS3.INDEX, r].Value.ToString());
            int chNo = int.Parse(dGrid3[COLS3.CH, r].Value.ToString()) - 1;
            CanLineProj.SIGNAL_INFO Sig = FPrj.Signals[chNo][sigNo];
            int tmpLeft = 0;
            int tmpTop = 0;
            // Closing the old window runs frmEditSignal_FormClosed, which clears the field before
            // the new window is assigned. A first window opens at 0,0, since the start position is
            // Manual.
            if (FfrmEditSignal != null)
            {
                tmpLeft = FfrmEditSignal.Left;
                tmpTop = FfrmEditSignal.Top;
                FfrmEditSignal.Close();
            }
            FfrmEditSignal = new frmEditSignal();
            FfrmEditSignal.FormClosed += new FormClosedEventHandler(frmEditSignal_FormClosed);
            // The window opens as an MDI child of the main form passed to the constructor.
            FfrmEditSignal.MdiParent = FfrmMain;
            FfrmEditSignal.StartPosition = FormStartPosition.Manual;
            FfrmEditSignal.Left = tmpLeft;
            FfrmEditSignal.Top = tmpTop;
            FfrmEditSignal.SigName = Sig.Name;
            FfrmEditSignal.IdType = Sig.IdType;
            FfrmEditSignal.ID = Sig.ID;
            FfrmEditSignal.StartBit = Sig.StartBit;
            FfrmEditSignal.BitSize = Sig.BitSize;
            FfrmEditSignal.Signed = Sig.Signed;
            FfrmEditSignal.Endian = Sig.Endian;
            FfrmEditSignal.BitScale = Sig.Scale;
            FfrmEditSignal.Offset = Sig.Offset;
            FfrmEditSignal.Unit = Sig.Unit;
            FfrmEditSignal.Min = Sig.Min;
            FfrmEditSignal.Max = Sig.Max;
            FfrmEditSignal.Comment = Sig.Comment;
            FfrmEditSignal.Mode = 0;
            // Values are shown for viewing only; this form reads nothing back from the window.
            FfrmEditSignal.ReadOnly = true;
            // Under Mono the first Show rebinds the grids, which moves the selection; bLoad keeps
            // SelectionChanged from replacing the window while it is being shown.
            bLoad = true;
            FfrmEditSignal.Show();
            bLoad = false;
        }

        /// <summary>
        /// Detaches, disposes and clears the field, so later null checks know no window is open.
        /// </summary>
        private void frmEditSignal_FormClosed(object sender, FormClosedEventArgs e)
        {
            FfrmEditSignal.FormClosed -= new FormClosedEventHandler(frmEditSignal_FormClosed);
            FfrmEditSignal.Dispose();
            FfrmEditSignal = null;
        }

        /// <summary>
        /// While a detail window is open, moving the selection replaces it with one for the new row
        /// by clicking the details button. This is skipped while bLoad is set.
        /// </summary>
        private void dGrid3_SelectionChanged(object sender, EventArgs e)
        {
            if (FfrmEditSignal == null || bLoad) return;
            GFuncs.SuspendRedraw(FfrmEditSignal);
            try
            {
                btnSignalDetails.PerformClick();
            }
            finally
            {
                GFuncs.ResumeRedraw(FfrmEditSignal);
            }
            // Returns focus to this form after the new window is shown, so keyboard navigation
            // stays in the grid.
            this.Focus();
        }

        /// <summary>
        /// Paste on the signal page accepts only decimals in VALUE and STEP. FbEdited is set after
        /// any Ctrl+V, even one that changes nothing.
        /// </summary>
        private void dGrid3_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.Control && e.KeyCode == Keys.V)
            {
                GFuncs.PasteText(dgv, Clipboard.GetText(), (int c, string value) =>
                    {
                        if (COLS3.VALUE == c || COLS3.STEP == c)
                        {
                            decimal a;
                            return GFuncs.TryParseDecimal(value, out a);
                        }
                        return false;
                    });
                FbEdited = true;
            }
        }
        #endregion

    }
}

/*
 * Dialog that edits which signals are logged and which are drawn on each of three graphs, for one
 * mode of a CanLineProj, along with their axis and log settings. On load it fills three read-only
 * source grids from the project's per-channel signal lists. It also fills the log grid and the
 * three graph grids from LogInfo[Mode] and GraphInfo[Mode, n]. The user copies selected source
 * rows into the log or graph grid of the open tab, then reorders or deletes them, and edits axis
 * fields that are checked on each keystroke and when focus leaves the box. Save validates, writes
 * everything back into FPrj, marks it edited and closes with OK; Mode and TabNo must be set before
 * the form loads, because Load reads both.
 */
namespace CanLinePc
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class frmGraphConfig : Form
    {
        #region 定数

        /// <summary>
        /// 最大信号数
        /// </summary>
        public const int MAX_SIG_CH_NUM = 3;

        #endregion

        #region 変数

        /// <summary>
        /// プロジェクト
        /// </summary>
        private CanLineProj FPrj;
        /// <summary>
        /// One generator per form; it gives each signal added to a graph a random opaque colour
        /// until the user picks one.
        /// </summary>
        private Random rnd = new Random();

        /// <summary>
        /// Channel labels indexed by channel number. Index 0..2 matches the source tab Tags, the
        /// dGrid_S slots and the CH values stored in the project, and GetChNameIdx turns a label
        /// back into that index.
        /// </summary>
        private string[] ChName = { "CAN1", "CAN2", "LIN" };
        /// <summary>
        /// The arrays below let handlers shared by the three copies of a control find the right
        /// copy by index; slot i holds the designer control numbered i+1.
        /// </summary>
        private DataGridView[] dGrid_S = new DataGridView[MAX_SIG_CH_NUM];
        private TextBox[] txbSerch = new TextBox[MAX_SIG_CH_NUM];
        private Button[] btnFindDown = new Button[MAX_SIG_CH_NUM];
        private Button[] btnFindUpp = new Button[MAX_SIG_CH_NUM];
        private DataGridView[] dGrid_G = new DataGridView[MAX_SIG_CH_NUM];
        private TextBox[] txbY_Min = new TextBox[MAX_SIG_CH_NUM];
        private TextBox[] txbY_Max = new TextBox[MAX_SIG_CH_NUM];
        private TextBox[] txbY_Tick = new TextBox[MAX_SIG_CH_NUM];
        private TextBox[] txbX_Rate = new TextBox[MAX_SIG_CH_NUM];
        private TextBox[] txbX_Num = new TextBox[MAX_SIG_CH_NUM];
        private TextBox[] txbX_Tick = new TextBox[MAX_SIG_CH_NUM];
        private Button[] btnDel = new Button[MAX_SIG_CH_NUM];
        private Button[] btnUpp = new Button[MAX_SIG_CH_NUM];
        private Button[] btnDow = new Button[MAX_SIG_CH_NUM];
        private CheckBox[] chkDisplay = new CheckBox[MAX_SIG_CH_NUM];

        #endregion

        #region プロパティー

        /// <summary>
        /// Selects the first index of GraphInfo and the index of LogInfo that the form reads and
        /// writes. Value 0 removes the LIN source tab; value 1 keeps only LIN and hides the channel
        /// columns.
        /// </summary>
        public int Mode { get; set; }

        /// <summary>
        /// Index of the log/graph tab shown when the form loads, where 0 is the log page and 1..3
        /// are the graphs.
        /// </summary>
        public int TabNo { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// Keeps the project in FPrj, which Load reads from and btnSave_Click writes into.
        /// </summary>
        public frmGraphConfig(ref CanLineProj prj)
        {
            // InitializeComponent must run first so the designer controls exist before they are
            // placed in the arrays.
            this.InitializeComponent();
            this.FPrj = prj;
            //
            this.dGrid_G[0] = this.dGrid_G1;
            this.dGrid_G[1] = this.dGrid_G2;
            this.dGrid_G[2] = this.dGrid_G3;
            //
            this.txbX_Rate[0] = this.txbX_Rate1;
            this.txbX_Rate[1] = this.txbX_Rate2;
            this.txbX_Rate[2] = this.txbX_Rate3;
            this.txbX_Num[0] = this.txbX_Num1;
            this.txbX_Num[1] = this.txbX_Num2;
            this.txbX_Num[2] = this.txbX_Num3;
            this.txbX_Tick[0] = this.txbX_Tick1;
            this.txbX_Tick[1] = this.txbX_Tick2;
            this.txbX_Tick[2] = this.txbX_Tick3;
            //
            this.txbY_Min[0] = this.txbY_Min1;
            this.txbY_Min[1] = this.txbY_Min2;
            this.txbY_Min[2] = this.txbY_Min3;
            this.txbY_Max[0] = this.txbY_Max1;
            this.txbY_Max[1] = this.txbY_Max2;
            this.txbY_Max[2] = this.txbY_Max3;
            this.txbY_Tick[0] = this.txbY_Tick1;
            this.txbY_Tick[1] = this.txbY_Tick2;
            this.txbY_Tick[2] = this.txbY_Tick3;
            //
            this.btnDel[0] = this.btnDel1;
            this.btnDel[1] = this.btnDel2;
            this.btnDel[2] = this.btnDel3;
            this.btnUpp[0] = this.btnUpp1;
            this.btnUpp[1] = this.btnUpp2;
            this.btnUpp[2] = this.btnUpp3;
            this.btnDow[0] = this.btnDow1;
            this.btnDow[1] = this.btnDow2;
            this.btnDow[2] = this.btnDow3;
            //
            this.chkDisplay[0] = this.chkDisplay1;
            this.chkDisplay[1] = this.chkDisplay2;
            this.chkDisplay[2] = this.chkDisplay3;

            // Each Tag carries the graph number as an int, so handlers shared by all three graph
            // tabs, such as btnDel1_Click and btnUpp1_Click, can pick their grid with
            // int.Parse(Tag.ToString()). The tab pages carry the same numbers as strings set in
            // the designer.
            for (int iLoop = 0; iLoop < MAX_SIG_CH_NUM; ++iLoop)
            {
                this.dGrid_G[iLoop].Tag = iLoop;
                this.txbX_Rate[iLoop].Tag = iLoop;
                this.txbX_Num[iLoop].Tag = iLoop;
                this.txbX_Tick[iLoop].Tag = iLoop;
                this.txbY_Min[iLoop].Tag = iLoop;
                this.txbY_Max[iLoop].Tag = iLoop;
                this.txbY_Tick[iLoop].Tag = iLoop;
                this.btnDel[iLoop].Tag = iLoop;
                this.btnUpp[iLoop].Tag = iLoop;
                this.btnDow[iLoop].Tag = iLoop;
                //
                this.txbX_Rate[iLoop].Validating += new CancelEventHandler(this.txbX_Rate_Validating);
                this.txbX_Num[iLoop].Validating += new CancelEventHandler(this.txbX_Num_Validating);
                this.txbX_Tick[iLoop].Validating += new CancelEventHandler(this.txbX_Tick_Validating);
                this.txbY_Min[iLoop].Validating += new CancelEventHandler(this.txbY_Min_Validating);
                this.txbY_Max[iLoop].Validating += new CancelEventHandler(this.txbY_Max_Validating);
                this.txbY_Tick[iLoop].Validating += new CancelEventHandler(this.txbY_Tick_Validating);

            }
            //
            this.dGrid_S[0] = this.dGrid_S1;
            this.dGrid_S[1] = this.dGrid_S2;
            this.dGrid_S[2] = this.dGrid_S3;
            this.btnFindDown[0] = this.btnFindDown1;
            this.btnFindDown[1] = this.btnFindDown2;
            this.btnFindDown[2] = this.btnFindDown3;
            this.txbSerch[0] = this.txbSerch1;
            this.txbSerch[1] = this.txbSerch2;
            this.txbSerch[2] = this.txbSerch3;
            this.btnFindUpp[0] = this.btnFindUpp1;
            this.btnFindUpp[1] = this.btnFindUpp2;
            this.btnFindUpp[2] = this.btnFindUpp3;

            // Source grid parts get the channel number as Tag (0 CAN1, 1 CAN2, 2 LIN), matching
            // the tab page Tags that btnLog_Click reads.
            for (int iLoop = 0; iLoop < MAX_SIG_CH_NUM; ++iLoop)
            {
                this.dGrid_S[iLoop].Tag = iLoop;
                this.txbSerch[iLoop].Tag = iLoop;
                this.btnFindDown[iLoop].Tag = iLoop;
                this.btnFindUpp[iLoop].Tag = iLoop;
            }
            //
            this.btnLog.Text = "<<" + "\r\n" + "Add";
            //
            this.TabNo = 0;
        }

        #region グラフ

        /// <summary>
        /// 選択信号の追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLog_Click(object sender, EventArgs e)
        {
            // The channel comes from the Tag of the selected source tab, not its position, so it
            // stays correct after Load has removed tabs in mode 0 or 1.
            int iTgt = int.Parse(this.tabControl_S.SelectedTab.Tag.ToString());
            List<int> lstPos = new List<int>();

            // The log page is tested by reference; any other page is a graph, and its Tag 0..2
            // picks the target grid.
            if (this.tabControl_LG.SelectedTab == this.tabPageLog)
            {
                #region データログ

                // Selected rows arrive in selection order. Collecting their indexes and sorting
                // them ascending adds them in the order they appear in the source grid; for
                // example, rows picked 5 then 2 are added as 2 then 5.
                foreach (DataGridViewRow dr in this.dGrid_S[iTgt].SelectedRows)
                {
                    lstPos.Add(dr.Index);
                }
                lstPos.Sort(new Comparison<int>((a, b) => a - b));
                foreach (int iLoop in lstPos)
                {
                    // The name is read from the source grid's NAME column (index 1), while the
                    // target grids hold the name in column 2.
                    string sName = GFuncs.GridValue(ref this.dGrid_S[iTgt], COLS3.NAME, iLoop);
                    // A signal counts as already present only when both name and channel match, so
                    // the same name on CAN1 and CAN2 gives two rows; exact duplicates are skipped
                    // silently.
                    if (-1 == this.SerchName(ref this.dGrid_L, sName, this.ChName[iTgt]))
                    {
                        // NUMBER gets the 1-based row position, which stays correct because this
                        // handler only appends rows.
                        int iRow = this.dGrid_L.Rows.Add();
                        //NUMBER
                        this.dGrid_L[COLS2.NUMBER, iRow].Value = (iRow + 1).ToString();
                        //CH
                        this.dGrid_L[COLS2.CH, iRow].Value = this.ChName[iTgt];
                        //NAME
                        this.dGrid_L[COLS2.NAME, iRow].Value = sName;
                    }
                    else
                    {
                        //already exists.
                    }
                }

                #endregion
            }
            else
            {
                #region グラフ

                // The graph number from the tab Tag, 0..2, matches the dGrid_G slot.
                int iGraph = int.Parse(this.tabControl_LG.SelectedTab.Tag.ToString());

                foreach (DataGridViewRow dr in this.dGrid_S[iTgt].SelectedRows)
                {
                    lstPos.Add(dr.Index);
                }
                lstPos.Sort(new Comparison<int>((a, b) => a - b));
                foreach (int iLoop in lstPos)
                {
                    string sName = GFuncs.GridValue(ref this.dGrid_S[iTgt], COLS3.NAME, iLoop);
                    if (-1 == this.SerchName(ref this.dGrid_G[iGraph], sName, this.ChName[iTgt]))
                    {
                        // The row is appended and its COLOR cell gets a random opaque RGB back
                        // colour, each component 0..255; the user can change it later by clicking
                        // the cell.
                        int iRow = this.dGrid_G[iGraph].Rows.Add();
                        //NUMBER
                        this.dGrid_G[iGraph][COLS1.NUMBER, iRow].Value = (iRow + 1).ToString();
                        //CH
                        this.dGrid_G[iGraph][COLS1.CH, iRow].Value = this.ChName[iTgt];
                        //NAME
                        this.dGrid_G[iGraph][COLS1.NAME, iRow].Value = sName;
                        //COLOR
                        this.dGrid_G[iGraph][COLS1.COLOR, iRow].Style.BackColor = Color.FromArgb(this.rnd.Next(256), this.rnd.Next(256), this.rnd.Next(256));
                    }
                    else
                    {
                        //already exists.
                    }
                }

                #endregion
            }

        }

        #endregion

        #region DataGrid_G

        /// <summary>
        /// Click handler shared by all three graph grids; the grid's int Tag picks the slot.
        /// </summary>
        private void dGrid_G1_Click(object sender, EventArgs e)
        {
            DataGridView tgt = (DataGridView)sender;
            int iTgt = int.Parse(tgt.Tag.ToString());
            //
            if (this.dGrid_G[iTgt].CurrentCell == null) return;
            // The row comes from the current cell; a click in any column other than COLOR does
            // nothing.
            int iRow = this.dGrid_G[iTgt].CurrentCell.RowIndex;
            if (this.dGrid_G[iTgt].CurrentCell.ColumnIndex == COLS1.COLOR)
            {
                // The colour is kept only in the cell's Style.BackColor, which save reads back
                // with ToArgb.
                ColorDialog dlg = new ColorDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.dGrid_G[iTgt][COLS1.COLOR, iRow].Style.BackColor = dlg.Color;
                    // Clearing the cell's selection lets the new back colour show instead of the
                    // selection colour drawn over selected cells.
                    this.dGrid_G[iTgt][COLS1.COLOR, iRow].Selected = false;
                }
            }
        }

        #endregion

        #region 削除

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel1_Click(object sender, EventArgs e)
        {
            // Shared by the delete buttons of all three graph tabs; the button's Tag picks the
            // grid.
            Button tgt = (Button)sender;
            int iTgt = int.Parse(tgt.Tag.ToString());
            //
            if (this.dGrid_G[iTgt].CurrentCell == null) return;

            List<int> lstPos = new List<int>();
            // With full-row selection each selected row contributes one cell per column, so row
            // indexes are deduplicated before deleting.
            foreach (DataGridViewCell dc in this.dGrid_G[iTgt].SelectedCells)
            {
                if (0 > lstPos.IndexOf(dc.RowIndex))
                {
                    lstPos.Add(dc.RowIndex);
                }
            }
            // Rows are removed from the highest index down, so each removal leaves the lower
            // indexes unchanged. For rows 1 and 3, ascending order would remove row 1 first, and
            // index 3 would then hit the row that used to be row 4.
            lstPos.Sort(new Comparison<int>((a, b) => b - a));  //降順

            foreach (int iLoop in lstPos)
            {
                this.dGrid_G[iTgt].Rows.RemoveAt(iLoop);
            }
            // NUMBER cells are rewritten 1..n so the numbering has no gaps after deletion.
            for (int iLoop = 0; iLoop < this.dGrid_G[iTgt].Rows.Count; ++iLoop)
            {
                this.dGrid_G[iTgt][COLS1.NUMBER, iLoop].Value = (iLoop + 1).ToString();
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel6_Click(object sender, EventArgs e)
        {
            // Same steps as btnDel1_Click, applied to the single log grid with no Tag lookup.
            if (this.dGrid_L.CurrentCell == null) return;

            List<int> lstPos = new List<int>();
            foreach (DataGridViewCell dc in this.dGrid_L.SelectedCells)
            {
                if (0 > lstPos.IndexOf(dc.RowIndex))
                {
                    lstPos.Add(dc.RowIndex);
                }
            }
            lstPos.Sort(new Comparison<int>((a, b) => b - a));  //降順

            foreach (int iLoop in lstPos)
            {
                this.dGrid_L.Rows.RemoveAt(iLoop);
            }
            for (int iLoop = 0; iLoop < this.dGrid_L.Rows.Count; ++iLoop)
            {
                this.dGrid_L[COLS2.NUMBER, iLoop].Value = (iLoop + 1).ToString();
            }
        }
        #endregion

        #region 移動

        /// <summary>
        /// 上に移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpp1_Click(object sender, EventArgs e)
        {
            // Move-up handler shared by the three graph grids.
            Button tgt = (Button)sender;
            int iTgt = int.Parse(tgt.Tag.ToString());
            //
            if (this.dGrid_G[iTgt].CurrentRow == null) return;

            // Layout stays suspended during the swap. The early return for the top row still
            // passes through finally, which resumes layout.
            this.dGrid_G[iTgt].SuspendLayout();
            try
            {
                int iRow = this.dGrid_G[iTgt].CurrentRow.Index;
                if (iRow == 0) return;
                //BackUp
                string[] strTmp = new string[this.dGrid_G[iTgt].ColumnCount];
                Color[] colTmp = new Color[this.dGrid_G[iTgt].ColumnCount];
                // Only columns from CH onward are swapped, so each row's NUMBER cell keeps its
                // position number. Style.BackColor is swapped as well, because a row's colour
                // lives there rather than in the cell value.
                for (int iLoop = COLS1.CH; iLoop < this.dGrid_G[iTgt].ColumnCount; ++iLoop)
                {
                    strTmp[iLoop] = GFuncs.GridValue(ref this.dGrid_G[iTgt], iLoop, iRow - 1);
                    colTmp[iLoop] = this.dGrid_G[iTgt].Rows[iRow - 1].Cells[iLoop].Style.BackColor;
                }
                //To Up
                for (int iLoop = COLS1.CH; iLoop < this.dGrid_G[iTgt].ColumnCount; ++iLoop)
                {
                    this.dGrid_G[iTgt].Rows[iRow - 1].Cells[iLoop].Value = GFuncs.GridValue(ref this.dGrid_G[iTgt], iLoop, iRow);
                    this.dGrid_G[iTgt].Rows[iRow - 1].Cells[iLoop].Style.BackColor = this.dGrid_G[iTgt].Rows[iRow].Cells[iLoop].Style.BackColor;
                }
                // The second pass writes the saved upper row into the current row, which completes
                // the swap; the current cell then moves up with the entry.
                for (int iLoop = COLS1.CH; iLoop < this.dGrid_G[iTgt].ColumnCount; ++iLoop)
                {
                    this.dGrid_G[iTgt].Rows[iRow].Cells[iLoop].Value = strTmp[iLoop];
                    this.dGrid_G[iTgt].Rows[iRow].Cells[iLoop].Style.BackColor = colTmp[iLoop];
                }
                //
                this.dGrid_G[iTgt].CurrentCell = this.dGrid_G[iTgt][COLS1.NUMBER, iRow - 1];
            }
            finally
            {
                this.dGrid_G[iTgt].ResumeLayout();
            }
        }

        /// <summary>
        /// 上に移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpp6_Click(object sender, EventArgs e)
        {
            // Log-grid version of btnUpp1_Click; the log grid has no colours, so only values are
            // swapped.
            if (this.dGrid_L.CurrentRow == null) return;

            this.dGrid_L.SuspendLayout();
            try
            {
                int iRow = this.dGrid_L.CurrentRow.Index;
                if (iRow == 0) return;
                //BackUp
                string[] strTmp = new string[this.dGrid_L.ColumnCount];
                // The swap starts at CH so the NUMBER column keeps its order. Afterwards the
                // current cell follows the entry up, so repeated clicks keep moving the same
                // signal.
                for (int iLoop = COLS2.CH; iLoop < this.dGrid_L.ColumnCount; ++iLoop)
                {
                    strTmp[iLoop] = GFuncs.GridValue(ref this.dGrid_L, iLoop, iRow - 1);
                }
                //To Up
                for (int iLoop = COLS2.CH; iLoop < this.dGrid_L.ColumnCount; ++iLoop)
                {
                    this.dGrid_L.Rows[iRow - 1].Cells[iLoop].Value = GFuncs.GridValue(ref this.dGrid_L, iLoop, iRow);
                }
                for (int iLoop = COLS2.CH; iLoop < this.dGrid_L.ColumnCount; ++iLoop)
                {
                    this.dGrid_L.Rows[iRow].Cells[iLoop].Value = strTmp[iLoop];
                }
                //
                this.dGrid_L.CurrentCell = this.dGrid_L[COLS2.NUMBER, iRow - 1];
            }
            finally
            {
                this.dGrid_L.ResumeLayout();
            }
        }

        /// <summary>
        /// 下に移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDow1_Click(object sender, EventArgs e)
        {
            // Move-down handler shared by the graph grids; it mirrors btnUpp1_Click using the row
            // below.
            Button tgt = (Button)sender;
            int iTgt = int.Parse(tgt.Tag.ToString());
            //
            if (this.dGrid_G[iTgt].CurrentRow == null) return;

            this.dGrid_G[iTgt].SuspendLayout();
            try
            {
                int iRow = this.dGrid_G[iTgt].CurrentRow.Index;
                // The last row cannot move down; this return still resumes layout through finally.
                if (this.dGrid_G[iTgt].Rows.Count - 1 == iRow) return;
                //BackUp
                string[] strTmp = new string[this.dGrid_G[iTgt].ColumnCount];
                Color[] colTmp = new Color[this.dGrid_G[iTgt].ColumnCount];
                // The row below is saved first and then overwritten from the current row. The
                // current row then takes the saved values and colours, and the current cell
                // follows the entry down one row.
                for (int iLoop = COLS1.CH; iLoop < this.dGrid_G[iTgt].ColumnCount; ++iLoop)
                {
                    strTmp[iLoop] = GFuncs.GridValue(ref this.dGrid_G[iTgt], iLoop, iRow + 1);
                    colTmp[iLoop] = this.dGrid_G[iTgt].Rows[iRow + 1].Cells[iLoop].Style.BackColor;
                }
                //To Down
                for (int iLoop = COLS1.CH; iLoop < this.dGrid_G[iTgt].ColumnCount; ++iLoop)
                {
                    this.dGrid_G[iTgt].Rows[iRow + 1].Cells[iLoop].Value = GFuncs.GridValue(ref this.dGrid_G[iTgt], iLoop, iRow);
                    this.dGrid_G[iTgt].Rows[iRow + 1].Cells[iLoop].Style.BackColor = this.dGrid_G[iTgt].Rows[iRow].Cells[iLoop].Style.BackColor;
                }
                for (int iLoop = COLS1.CH; iLoop < this.dGrid_G[iTgt].ColumnCount; ++iLoop)
                {
                    this.dGrid_G[iTgt].Rows[iRow].Cells[iLoop].Value = strTmp[iLoop];
                    this.dGrid_G[iTgt].Rows[iRow].Cells[iLoop].Style.BackColor = colTmp[iLoop];
                }
                //
                this.dGrid_G[iTgt].CurrentCell = this.dGrid_G[iTgt][COLS1.NUMBER, iRow + 1];
            }
            finally
            {
                this.dGrid_G[iTgt].ResumeLayout();
            }
        }

        /// <summary>
        /// 下に移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDow6_Click(object sender, EventArgs e)
        {
            // Log-grid version of btnDow1_Click, without colours.
            if (this.dGrid_L.CurrentRow == null) return;

            this.dGrid_L.SuspendLayout();
            try
            {
                int iRow = this.dGrid_L.CurrentRow.Index;
                if (this.dGrid_L.Rows.Count - 1 == iRow) return;
                //BackUp
                string[] strTmp = new string[this.dGrid_L.ColumnCount];
                for (int iLoop = COLS2.CH; iLoop < this.dGrid_L.ColumnCount; ++iLoop)
                {
                    strTmp[iLoop] = GFuncs.GridValue(ref this.dGrid_L, iLoop, iRow + 1);
                }
                //To Down
                for (int iLoop = COLS2.CH; iLoop < this.dGrid_L.ColumnCount; ++iLoop)
                {
                    this.dGrid_L.Rows[iRow + 1].Cells[iLoop].Value = GFuncs.GridValue(ref this.dGrid_L, iLoop, iRow);
                }
                for (int iLoop = COLS2.CH; iLoop < this.dGrid_L.ColumnCount; ++iLoop)
                {
                    this.dGrid_L.Rows[iRow].Cells[iLoop].Value = strTmp[iLoop];
                }
                //
                this.dGrid_L.CurrentCell = this.dGrid_L[COLS2.NUMBER, iRow + 1];
            }
            finally
            {
                this.dGrid_L.ResumeLayout();
            }
        }
        #endregion

        #region 検索

        /// <summary>
        /// 下へ検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFindDown1_Click(object sender, EventArgs e)
        {
            // Shared by the three source tabs; the button Tag selects the grid and its search box.
            Button tgt = (Button)sender;
            int iTgt = int.Parse(tgt.Tag.ToString());
            //
            if (this.dGrid_S[iTgt].CurrentCell == null) return;
            
            // The search text and each name are upper-cased, so matching is a case-insensitive
            // substring test; for example, "speed" matches "VehicleSpeed".
            string sSerch = this.txbSerch[iTgt].Text.Trim().ToUpper();
            if (sSerch != "")
            {
                //現在位置の次から
                int iPos = this.dGrid_S[iTgt].CurrentCell.RowIndex + 1;
                // The search starts at the row after the current one and stops at the last row
                // without wrapping around; the first hit becomes the current cell.
                for (int iLoop = iPos; iLoop < this.dGrid_S[iTgt].Rows.Count; ++iLoop)
                {
                    string sName = GFuncs.GridValue(ref this.dGrid_S[iTgt], COLS3.NAME, iLoop).ToUpper();
                    if (sName.Contains(sSerch))
                    {
                        this.dGrid_S[iTgt].CurrentCell = this.dGrid_S[iTgt][COLS3.NAME, iLoop];
                        return;
                    }
                }
            }
            // Reached when the search text is empty or no later row matches. A missing current
            // cell returns earlier, without a beep.
            System.Media.SystemSounds.Beep.Play();
        }

        /// <summary>
        /// 上へ検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFindUpp1_Click(object sender, EventArgs e)
        {
            // Upward mirror of btnFindDown1_Click.
            Button tgt = (Button)sender;
            int iTgt = int.Parse(tgt.Tag.ToString());
            //
            if (this.dGrid_S[iTgt].CurrentCell == null) return;
            
            string sSerch = this.txbSerch[iTgt].Text.Trim().ToUpper();
            if (sSerch != "")
            {
                //現在位置の前から
                int iPos = this.dGrid_S[iTgt].CurrentCell.RowIndex - 1;
                // Scans from the row above the current one down to row 0 without wrapping. When
                // the current row is 0, the loop body never runs and the beep follows.
                for (int iLoop = iPos; 0 <= iLoop; --iLoop)
                {
                    string sName = GFuncs.GridValue(ref this.dGrid_S[iTgt], COLS3.NAME, iLoop).ToUpper();
                    if (sName.Contains(sSerch))
                    {
                        this.dGrid_S[iTgt].CurrentCell = this.dGrid_S[iTgt][COLS3.NAME, iLoop];
                        return;
                    }
                }
            }
            System.Media.SystemSounds.Beep.Play();
        }

        #endregion

        #region ログ出力ディレクトリ

        /// <summary>
        /// ログ出力ディレクトリ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogDir_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog();
            fbd.Description = Properties.Resources.SelectLogFolder;
            //既存のフォルダ
            if (Directory.Exists(this.txbLogDir.Text))
            {
                // The current text is offered as the start folder only when that directory exists.
                fbd.SelectedPath = this.txbLogDir.Text;
            }
            //新しいフォルダを作成するボタンを表示する
            fbd.ShowNewFolderButton = true;
            //ダイアログを表示する
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // The chosen path replaces the text, and cancelling leaves it unchanged; save
                // checks the folder again when logging is on.
                this.txbLogDir.Text = fbd.SelectedPath;
            }
        }
        #endregion

        #region サービス

        /// <summary>
        /// 画面の読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmGraphConfig_Load(object sender, EventArgs e)
        {
            // Fills every grid and field from the project for the current Mode.
            Cursor.Current = Cursors.WaitCursor;
            //Control
            for (int iLoop = 0; iLoop < this.dGrid_G.Length; ++iLoop)
            {
                // All seven grids stay suspended while they fill. The finally block resumes them
                // and restores the cursor even when a step throws.
                this.dGrid_G[iLoop].SuspendLayout();
            }
            this.dGrid_L.SuspendLayout();
            for (int iLoop = 0; iLoop < this.dGrid_S.Length; ++iLoop)
            {
                this.dGrid_S[iLoop].SuspendLayout();
            }
            //
            try
            {
                // Shows the tab the caller chose through TabNo.
                this.tabControl_LG.SelectedIndex = this.TabNo;
                //
                this.txbLogRate.MaxLength = 5;
                // Length limits are 5 characters for the integer X fields and the log rate, and 10
                // for the Y fields.
                for (int iLoop = 0; iLoop < MAX_SIG_CH_NUM; ++iLoop)
                {
                    this.txbX_Rate[iLoop].MaxLength = 5;
                    this.txbX_Num[iLoop].MaxLength = 5;
                    this.txbX_Tick[iLoop].MaxLength = 5;
                    this.txbY_Min[iLoop].MaxLength = 10;
                    this.txbY_Max[iLoop].MaxLength = 10;
                    this.txbY_Tick[iLoop].MaxLength = 10;
                }
                //
                this.InitDataGrid_G();
                // The Init methods clear the rows and set styles and sort modes, so they must run
                // before any rows are filled.
                this.InitDataGrid_L();
                this.InitDataGrid_S();

                #region CAN/LIN
                // Every channel's grid is filled from FPrj.Signals, including channels whose tab
                // the mode removes afterwards.
                for (int iLoop = 0; iLoop < MAX_SIG_CH_NUM; ++iLoop)
                {
                    foreach (CanLineProj.SIGNAL_INFO sig in this.FPrj.Signals[iLoop])
                    {
                        // NUMBER keeps the load order as 1-based text; it is the column that
                        // dGrid_S1_SortCompare sorts numerically.
                        int iRow = this.dGrid_S[iLoop].Rows.Add();
                        //NUMBER
                        this.dGrid_S[iLoop][COLS3.NUMBER, iRow].Value = (iRow + 1).ToString();
                        //NAME
                        this.dGrid_S[iLoop][COLS3.NAME, iRow].Value = sig.Name;
                        //CAN_ID
                        if (2 == iLoop)
                        {
                            // ID display: LIN (channel 2) uses 2 hex digits, CAN with IdType 1
                            // uses 8, and other CAN ids use 3, all zero-padded. For example, id
                            // 0x1A shows as "1A", "0000001A" or "01A".
                            this.dGrid_S[iLoop][COLS3.ID, iRow].Value = sig.ID.ToString("X2");
                        }
                        else
                        {
                            if (1 == sig.IdType)
                            {
                                this.dGrid_S[iLoop][COLS3.ID, iRow].Value = sig.ID.ToString("X8");
                            }
                            else//0
                            {
                                this.dGrid_S[iLoop][COLS3.ID, iRow].Value = sig.ID.ToString("X3");
                            }
                        }
                        //UNIT
                        this.dGrid_S[iLoop][COLS3.UNIT, iRow].Value = sig.Unit;
                        //COMMENT
                        this.dGrid_S[iLoop][COLS3.COMMENT, iRow].Value = sig.Comment;
                    }
                }
                #endregion

                // Only values 0 and 1 change the source tabs; any other Mode leaves all three.
                if (0 == this.Mode)
                {
                    this.tabControl_S.TabPages.RemoveAt(2);
                }
                else if (1 == this.Mode)
                {
                    // RemoveAt(0) twice removes CAN1 and then CAN2, because removing the first
                    // page shifts the rest down one place. Only LIN is left. It is selected
                    // first: Mono shows no page when the selected one is removed.
                    this.tabControl_S.SelectedIndex = 2;
                    this.tabControl_S.TabPages.RemoveAt(0);
                    this.tabControl_S.TabPages.RemoveAt(0);
                    // With a single channel, the CH column is hidden and its width is given to
                    // NAME, in the log grid and in each graph grid. CH values are still written
                    // and saved.
                    this.dGrid_L.Columns[COLS2.CH].Visible = false;
                    this.dGrid_L.Columns[COLS2.NAME].Width += this.dGrid_L.Columns[COLS2.CH].Width;
                    //
                    for (int iLoop = 0; iLoop < this.dGrid_G.Length; ++iLoop)
                    {
                        this.dGrid_G[iLoop].Columns[COLS1.CH].Visible = false;
                        this.dGrid_G[iLoop].Columns[COLS1.NAME].Width += this.dGrid_G[iLoop].Columns[COLS1.CH].Width;
                    }
                }
                #region Graphic
                // Graph n of the current mode fills graph tab n.
                for (int iLoop = 0; iLoop < MAX_SIG_CH_NUM; ++iLoop)
                {
                    this.chkDisplay[iLoop].Checked = this.FPrj.GraphInfo[this.Mode, iLoop].Display;
                    //
                    this.txbX_Rate[iLoop].Text = this.FPrj.GraphInfo[this.Mode, iLoop].X_Rate.ToString();
                    this.txbX_Num[iLoop].Text = this.FPrj.GraphInfo[this.Mode, iLoop].X_Num.ToString();
                    this.txbX_Tick[iLoop].Text = this.FPrj.GraphInfo[this.Mode, iLoop].X_Tick.ToString();
                    // Y values are written with the invariant culture, so the decimal separator is
                    // '.' in any locale.
                    this.txbY_Min[iLoop].Text = this.FPrj.GraphInfo[this.Mode, iLoop].Y_Min.ToString(CultureInfo.InvariantCulture);
                    this.txbY_Max[iLoop].Text = this.FPrj.GraphInfo[this.Mode, iLoop].Y_Max.ToString(CultureInfo.InvariantCulture);
                    this.txbY_Tick[iLoop].Text = this.FPrj.GraphInfo[this.Mode, iLoop].Y_Tick.ToString(CultureInfo.InvariantCulture);
                    //
                    foreach (CanLineProj.GRAPH_SIGNAL sg in this.FPrj.GraphInfo[this.Mode, iLoop].Signal)
                    {
                        // Stored signals come back in their saved order. sg.CH indexes ChName, so
                        // it must be 0..2, and Color.FromArgb restores the packed value that save
                        // wrote with ToArgb.
                        int iRow = this.dGrid_G[iLoop].Rows.Add();
                        //NUMBER
                        this.dGrid_G[iLoop][COLS1.NUMBER, iRow].Value = (iRow + 1).ToString();
                        //CH
                        this.dGrid_G[iLoop][COLS1.CH, iRow].Value = this.ChName[sg.CH];
                        //NAME
                        this.dGrid_G[iLoop][COLS1.NAME, iRow].Value = sg.Name;
                        //COLOR
                        this.dGrid_G[iLoop][COLS1.COLOR, iRow].Style.BackColor = Color.FromArgb(sg.Color);
                    }
                }
                #endregion

                #region ログ出力

                // Log settings for the current mode; the directory is trimmed for display, as it
                // is on save.
                this.chkLog.Checked = this.FPrj.LogInfo[this.Mode].Log;
                //
                this.txbLogRate.Text = this.FPrj.LogInfo[this.Mode].LogRate.ToString();
                this.txbLogDir.Text = this.FPrj.LogInfo[this.Mode].LogDir.Trim();
                //
                foreach (CanLineProj.LOG_SIGNAL sg in this.FPrj.LogInfo[this.Mode].Signal)
                {
                    // Log rows are rebuilt in saved order and numbered from 1.
                    int iRow = this.dGrid_L.Rows.Add();
                    //NUMBER
                    this.dGrid_L[COLS2.NUMBER, iRow].Value = (iRow + 1).ToString();
                    //CH
                    this.dGrid_L[COLS2.CH, iRow].Value = this.ChName[sg.CH];
                    //NAME
                    this.dGrid_L[COLS2.NAME, iRow].Value = sg.Name;
                }
                #endregion
            }
            finally
            {
                for (int iLoop = 0; iLoop < this.dGrid_G.Length; ++iLoop)
                {
                    this.dGrid_G[iLoop].ResumeLayout();
                }
                this.dGrid_L.ResumeLayout();
                for (int iLoop = 0; iLoop < this.dGrid_S.Length; ++iLoop)
                {
                    this.dGrid_S[iLoop].ResumeLayout();
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// DataGrid_Gの初期化
        /// </summary>
        private void InitDataGrid_G()
        {
            // Gives each graph grid the same look and selection behaviour.
            for (int iLoop = 0; iLoop < MAX_SIG_CH_NUM; ++iLoop)
            {
                //ダブルバッファ
                Type dgvType = typeof(DataGridView);
                // DoubleBuffered is a non-public property of DataGridView, so it is set through
                // reflection with NonPublic binding. The name must match exactly, or GetProperty
                // returns null.
                PropertyInfo dgvPropertyInfo = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
                dgvPropertyInfo.SetValue(this.dGrid_G[iLoop], true, null);
                this.dGrid_G[iLoop].MultiSelect = true;
                // Full-row multi-select lets the delete and move handlers work on whole rows.
                this.dGrid_G[iLoop].SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dGrid_G[iLoop].AllowUserToResizeColumns = false;
                this.dGrid_G[iLoop].AllowUserToResizeRows = false;
                this.dGrid_G[iLoop].ScrollBars = ScrollBars.Both;
                //すべての行を消去
                this.dGrid_G[iLoop].Rows.Clear();
                this.dGrid_G[iLoop].ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //列のサイズ
                this.dGrid_G[iLoop].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                this.dGrid_G[iLoop].AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                // Every column is made unsortable, so the row order is the one the user sets with
                // the move buttons, which is also the order save writes.
                for (int iCol = 0; iCol < this.dGrid_G[iLoop].ColumnCount; ++iCol)
                {
                    this.dGrid_G[iLoop].Columns[iCol].Resizable = DataGridViewTriState.True;
                    this.dGrid_G[iLoop].Columns[iCol].SortMode = DataGridViewColumnSortMode.NotSortable;
                    this.dGrid_G[iLoop].Columns[iCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    //ヘッダーの折り返し処理
                    this.dGrid_G[iLoop].Columns[iCol].HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                }
                //#
                this.dGrid_G[iLoop].Columns[COLS1.NUMBER].ReadOnly = true;
                // The NUMBER column is read-only and drawn in the control colour.
                this.dGrid_G[iLoop].Columns[COLS1.NUMBER].DefaultCellStyle.BackColor = SystemColors.Control;

                //Name
                this.dGrid_G[iLoop].Columns[COLS1.NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// DataGrid_Lの初期化
        /// </summary>
        private void InitDataGrid_L()
        {
            //ダブルバッファ
            Type dgvType = typeof(DataGridView);
            // Same setup as InitDataGrid_G, applied to the single log grid.
            PropertyInfo dgvPropertyInfo = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            dgvPropertyInfo.SetValue(this.dGrid_L, true, null);
            this.dGrid_L.MultiSelect = true;
            this.dGrid_L.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGrid_L.AllowUserToResizeColumns = false;
            this.dGrid_L.AllowUserToResizeRows = false;
            this.dGrid_L.ScrollBars = ScrollBars.Both;
            //すべての行を消去
            this.dGrid_L.Rows.Clear();
            this.dGrid_L.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //列のサイズ
            this.dGrid_L.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            this.dGrid_L.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            for (int iCol = 0; iCol < this.dGrid_L.ColumnCount; ++iCol)
            {
                this.dGrid_L.Columns[iCol].Resizable = DataGridViewTriState.True;
                this.dGrid_L.Columns[iCol].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dGrid_L.Columns[iCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //ヘッダーの折り返し処理
                this.dGrid_L.Columns[iCol].HeaderCell.Style.WrapMode = DataGridViewTriState.True;
            }
            //#
            this.dGrid_L.Columns[COLS2.NUMBER].ReadOnly = true;
            this.dGrid_L.Columns[COLS2.NUMBER].DefaultCellStyle.BackColor = SystemColors.Control;

            //Name
            this.dGrid_L.Columns[COLS2.NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        
        /// <summary>
        /// DataGridの初期化
        /// </summary>
        private void InitDataGrid_S()
        {
            // Same base setup for the source grids, after which NUMBER, NAME and ID are made
            // sortable.
            for (int iLoop = 0; iLoop < MAX_SIG_CH_NUM; ++iLoop)
            {
                //ダブルバッファ
                Type dgvType = typeof(DataGridView);
                PropertyInfo dgvPropertyInfo = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
                dgvPropertyInfo.SetValue(this.dGrid_S[iLoop], true, null);
                this.dGrid_S[iLoop].MultiSelect = true;
                this.dGrid_S[iLoop].SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dGrid_S[iLoop].AllowUserToResizeColumns = false;
                this.dGrid_S[iLoop].AllowUserToResizeRows = false;
                this.dGrid_S[iLoop].ScrollBars = ScrollBars.Both;
                //すべての行を消去
                this.dGrid_S[iLoop].Rows.Clear();
                this.dGrid_S[iLoop].ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //列のサイズ
                this.dGrid_S[iLoop].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                this.dGrid_S[iLoop].AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                for (int iCol = 0; iCol < this.dGrid_S[iLoop].ColumnCount; ++iCol)
                {
                    this.dGrid_S[iLoop].Columns[iCol].Resizable = DataGridViewTriState.True;
                    this.dGrid_S[iLoop].Columns[iCol].SortMode = DataGridViewColumnSortMode.NotSortable;
                    this.dGrid_S[iLoop].Columns[iCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    //ヘッダーの折り返し処理
                    this.dGrid_S[iLoop].Columns[iCol].HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                }
                //#
                this.dGrid_S[iLoop].Columns[COLS3.NUMBER].ReadOnly = true;
                this.dGrid_S[iLoop].Columns[COLS3.NUMBER].DefaultCellStyle.BackColor = SystemColors.Control;
                // Sorting NUMBER as text would misorder it, so dGrid_S1_SortCompare compares that
                // column numerically.
                this.dGrid_S[iLoop].Columns[COLS3.NUMBER].SortMode = DataGridViewColumnSortMode.Automatic;
                //Name
                this.dGrid_S[iLoop].Columns[COLS3.NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dGrid_S[iLoop].Columns[COLS3.NAME].SortMode = DataGridViewColumnSortMode.Automatic;
                //ID
                this.dGrid_S[iLoop].Columns[COLS3.ID].SortMode = DataGridViewColumnSortMode.Automatic;
                //UNIT
                this.dGrid_S[iLoop].Columns[COLS3.UNIT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //COMMENT
                this.dGrid_S[iLoop].Columns[COLS3.COMMENT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// データグリッドビューの並び替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGrid_S1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only NUMBER is compared here; for other columns Handled stays false and the grid's
            // default comparison applies. Comparing "2" with "10" gives 2 - 10 = -8, so 2 sorts
            // first, whereas text order would put "10" first.
            if (e.Column.Index == COLS3.NUMBER)
            {
                e.SortResult = int.Parse(e.CellValue1.ToString()) - int.Parse(e.CellValue2.ToString());
                e.Handled = true;
            }
        }

        #endregion

        #region 存在チェック

        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="sName"></param>
        /// <param name="sCh"></param>
        private int SerchName(ref DataGridView grd, string sName, string sCh)
        {
            // Linear scan that returns the first row whose NAME and CH cells both match, or -1. It
            // reads COLS2 indexes, which equal the CH and NAME indexes of COLS1, so it also works
            // on the graph grids.
            for (int iLoop = 0; iLoop < grd.Rows.Count; ++iLoop)
            {
                if ((sName == GFuncs.GridValue(ref grd, COLS2.NAME, iLoop)) && 
                    (sCh == GFuncs.GridValue(ref grd, COLS2.CH, iLoop)))
                {
                    return iLoop;
                }
            }
            return -1;
        }
        #endregion

        /// <summary>
        /// Reverse lookup from a channel label to its index in ChName; returns -1 when the label is
        /// unknown.
        /// </summary>
        private int GetChNameIdx(string sChName)
        {
            for (int iLoop = 0; iLoop < this.ChName.Length; ++iLoop)
            {
                if (this.ChName[iLoop] == sChName) return iLoop;
            }
            return -1;
        }

        #region 保存

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation runs first, and every failure returns without setting DialogResult, so
            // the form stays open on the tab with the bad value.
            if (this.chkLog.Checked)
            {
                // The log folder is checked only when logging is on: it must be non-empty and must
                // exist.
                if (this.txbLogDir.Text == "")
                {
                    this.tabControl_LG.SelectedIndex = 0;
                    MessageBox.Show(Properties.Resources.MsgLogFolderNotSpecified, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!Directory.Exists(this.txbLogDir.Text))
                {
                    this.tabControl_LG.SelectedIndex = 0;
                    MessageBox.Show(Properties.Resources.MsgLogFolderNotFound, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            //
            for (int iLoop = 0; iLoop < MAX_SIG_CH_NUM; ++iLoop)
            {
                // The Y range is checked only for graphs with Display ticked, and Y_Min must be
                // less than Y_Max; min 5 with max 5 fails.
                if (this.chkDisplay[iLoop].Checked)
                {
                    double dMin = 0;
                    double dMax = 0;
                    if (!GFuncs.TryParseDouble(this.txbY_Min[iLoop].Text, out dMin))
                    {
                        this.tabControl_LG.SelectedIndex = iLoop + 1;   //0はログ出力
                        MessageBox.Show(Properties.Resources.MsgInvalidYMin, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (!GFuncs.TryParseDouble(this.txbY_Max[iLoop].Text, out dMax))
                    {
                        this.tabControl_LG.SelectedIndex = iLoop + 1;   //0はログ出力
                        MessageBox.Show(Properties.Resources.MsgInvalidYMax, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (dMin >= dMax)
                    {
                        this.tabControl_LG.SelectedIndex = iLoop + 1;   //0はログ出力
                        MessageBox.Show(Properties.Resources.MsgInvalidYRange, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            //
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                #region Graph

                for (int iLoop = 0; iLoop < MAX_SIG_CH_NUM; ++iLoop)
                {
                    this.FPrj.GraphInfo[this.Mode, iLoop].Display = this.chkDisplay[iLoop].Checked;
                    this.FPrj.GraphInfo[this.Mode, iLoop].X_Rate = GFuncs.ToIntDef(this.txbX_Rate[iLoop].Text, 100);
                    this.FPrj.GraphInfo[this.Mode, iLoop].X_Num = GFuncs.ToIntDef(this.txbX_Num[iLoop].Text, 100);
                    this.FPrj.GraphInfo[this.Mode, iLoop].X_Tick = GFuncs.ToIntDef(this.txbX_Tick[iLoop].Text, 10);
                    this.FPrj.GraphInfo[this.Mode, iLoop].Y_Min = GFuncs.ToDoubleDef(this.txbY_Min[iLoop].Text, 0);
                    this.FPrj.GraphInfo[this.Mode, iLoop].Y_Max = GFuncs.ToDoubleDef(this.txbY_Max[iLoop].Text, 100);
                    this.FPrj.GraphInfo[this.Mode, iLoop].Y_Tick = GFuncs.ToDoubleDef(this.txbY_Tick[iLoop].Text, 10);

                    // The signal list is cleared and rebuilt in grid row order, so the user's
                    // moves become the stored order.
                    this.FPrj.GraphInfo[this.Mode, iLoop].Signal.Clear();
                    for (int iLoop2 = 0; iLoop2 < this.dGrid_G[iLoop].Rows.Count; ++iLoop2)
                    {
                        CanLineProj.GRAPH_SIGNAL elem = new CanLineProj.GRAPH_SIGNAL();
                        // The CH label is turned back into its channel index, and the colour is
                        // saved as a packed ARGB integer.
                        elem.CH = this.GetChNameIdx(this.dGrid_G[iLoop][COLS1.CH, iLoop2].Value.ToString());
                        elem.Name = this.dGrid_G[iLoop][COLS1.NAME, iLoop2].Value.ToString();
                        elem.Color = this.dGrid_G[iLoop][COLS1.COLOR, iLoop2].Style.BackColor.ToArgb();
                        this.FPrj.GraphInfo[this.Mode, iLoop].Signal.Add(elem);
                    }
                }
                #endregion

                #region ログ出力

                // Log settings and log signals are replaced the same way, with LogRate defaulting
                // to 100 when the text does not convert.
                this.FPrj.LogInfo[this.Mode].Log = this.chkLog.Checked;
                this.FPrj.LogInfo[this.Mode].LogRate = GFuncs.ToIntDef(this.txbLogRate.Text, 100);
                this.FPrj.LogInfo[this.Mode].LogDir = this.txbLogDir.Text.Trim();
                this.FPrj.LogInfo[this.Mode].Signal.Clear();
                //
                for (int iLoop2 = 0; iLoop2 < this.dGrid_L.Rows.Count; ++iLoop2)
                {
                    CanLineProj.LOG_SIGNAL elem = new CanLineProj.LOG_SIGNAL();
                    //CH
                    elem.CH = this.GetChNameIdx(this.dGrid_L[COLS2.CH, iLoop2].Value.ToString());
                    //Name
                    elem.Name = this.dGrid_L[COLS2.NAME, iLoop2].Value.ToString();
                    this.FPrj.LogInfo[this.Mode].Signal.Add(elem);
                }
                #endregion
                //
                this.FPrj.Edited = true;

                // Setting DialogResult closes the modal form with OK after the project has been
                // marked edited; the cancel button returns Cancel through its designer setting.
                this.DialogResult = DialogResult.OK;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region 入力時

        /// <summary>
        /// KeyPress filter shared by the log rate and all X fields. Setting Handled drops any key
        /// that GFuncs.IsKeyCharUInt rejects before it reaches the box.
        /// </summary>
        private void txbLogRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!GFuncs.IsKeyCharUInt(e)) e.Handled = true;
        }

        /// <summary>
        /// KeyPress filter shared by the Y_Min and Y_Max boxes of all three graphs, using
        /// GFuncs.IsKeyCharFloat.
        /// </summary>
        private void txbY_Min1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!GFuncs.IsKeyCharFloat(e)) e.Handled = true;
        }

        /// <summary>
        /// KeyPress filter for the Y_Tick boxes, using GFuncs.IsKeyCharUFloat.
        /// </summary>
        private void txbY_Tick1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!GFuncs.IsKeyCharUFloat(e)) e.Handled = true;
        }

        #endregion

        #region 入力終了

        /// <summary>
        /// Validating handlers run when focus leaves a box; setting Cancel keeps focus there until
        /// the text passes.
        /// </summary>
        private void txbX_Rate_Validating(object sender, CancelEventArgs e)
        {
            TextBox tgt = (TextBox)sender;
            int iTmp = 0;
            if (!int.TryParse(tgt.Text, out iTmp))
            {
                MessageBox.Show(Properties.Resources.MsgInvalidUpdateInterval, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            // The update interval must be an integer of at least 100, so 99 is rejected and 100 is
            // accepted.
            if (100 > iTmp)   //0.1S
            {
                MessageBox.Show(Properties.Resources.MsgUpdateIntervalMin, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// The X point count only has to parse as an int; zero and negative values pass here.
        /// </summary>
        private void txbX_Num_Validating(object sender, CancelEventArgs e)
        {
            TextBox tgt = (TextBox)sender;
            int iTmp = 0;
            if (!int.TryParse(tgt.Text, out iTmp))
            {
                MessageBox.Show(Properties.Resources.MsgInvalidXAxisPoints, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// The X tick only has to parse as an int, with no range check.
        /// </summary>
        private void txbX_Tick_Validating(object sender, CancelEventArgs e)
        {
            TextBox tgt = (TextBox)sender;
            int iTmp = 0;
            if (!int.TryParse(tgt.Text, out iTmp))
            {
                MessageBox.Show(Properties.Resources.MsgInvalidXAxisTick, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// The Y fields use GFuncs.TryParseDouble, the same parser save uses; the min/max order is
        /// checked only on save.
        /// </summary>
        private void txbY_Min_Validating(object sender, CancelEventArgs e)
        {
            TextBox tgt = (TextBox)sender;
            double dTmp = 0;
            if (!GFuncs.TryParseDouble(tgt.Text, out dTmp))
            {
                MessageBox.Show(Properties.Resources.MsgInvalidYMin, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        private void txbY_Max_Validating(object sender, CancelEventArgs e)
        {
            TextBox tgt = (TextBox)sender;
            double dTmp = 0;
            if (!GFuncs.TryParseDouble(tgt.Text, out dTmp))
            {
                MessageBox.Show(Properties.Resources.MsgInvalidYMax, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// The Y tick only has to parse; its size is not checked here or on save.
        /// </summary>
        private void txbY_Tick_Validating(object sender, CancelEventArgs e)
        {
            TextBox tgt = (TextBox)sender;
            double dTmp = 0;
            if (!GFuncs.TryParseDouble(tgt.Text, out dTmp))
            {
                MessageBox.Show(Properties.Resources.MsgInvalidYAxisTick, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// The log sample interval must be an integer of at least 1, so 0 or an empty box is
        /// rejected.
        /// </summary>
        private void txbLogRate_Validating(object sender, CancelEventArgs e)
        {
            int iTmp = 0;
            if (!int.TryParse(this.txbLogRate.Text, out iTmp) || (1 > iTmp))
            {
                MessageBox.Show(Properties.Resources.MsgInvalidSampleInterval, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }
        #endregion
        #endregion
    }
}

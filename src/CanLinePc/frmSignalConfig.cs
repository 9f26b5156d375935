/*
 * Edits a project's signal definitions in a dialog with one grid per channel (CAN1, CAN2 and LIN),
 * where each row holds a name, ID, start bit, bit size, sign, endian, scale, offset, unit, limits
 * and comment. Mode picks the channels: 0 shows the two CAN grids with an ID-type column, and 1
 * shows only the LIN grid and shifts COLS one place left to fit its narrower layout. On load,
 * InitDataGrid styles the grids and LoadGrid copies FPrj.Signals into them. The user then edits
 * cells or uses the buttons to add, delete, move, edit in a sub-dialog, import or export CSV, and
 * OK runs SaveGrid to rebuild FPrj.Signals from the rows. Cell handlers filter keys, mask IDs to
 * their bit width and cut bit sizes to fit a 64-bit frame, the last only once FbLoadEnd is set.
 * The per-channel button handlers are shared and find their grid through the channel index kept in
 * each control's Tag.
 */
using FTD2XX_NET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace CanLinePc
{
    /// <summary>
    /// Modal dialog over a CanLineProj. It writes to the project only in SaveGrid, so closing with
    /// the Cancel button or the window's close box leaves FPrj.Signals as they were before the
    /// dialog opened.
    /// </summary>
    public class frmSignalConfig : Form
    {
        /// <summary>
        /// Project being edited. Signals[g] is the list of signal rows for channel g (0 CAN1, 1
        /// CAN2, 2 LIN). LoadGrid reads it and SaveGrid replaces its contents.
        /// </summary>
        private CanLineProj FPrj;
        /// <summary>
        /// Designer controls. Names ending in 1, 2 and 3 belong to the CAN1, CAN2 and LIN tabs. The
        /// Column fields are the grids' columns, and their order within each grid is the one COLS
        /// describes.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dGrid1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDel1;
        private System.Windows.Forms.Button btnAdd1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dGrid2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDel2;
        private System.Windows.Forms.Button btnAdd2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dGrid3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnDel3;
        private System.Windows.Forms.Button btnAdd3;
        private System.Windows.Forms.Button btnExport1;
        private System.Windows.Forms.Button btnImport1;
        private System.Windows.Forms.Button btnExport2;
        private System.Windows.Forms.Button btnImport2;
        private System.Windows.Forms.Button btnExport3;
        private System.Windows.Forms.Button btnImport3;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDow1;
        private System.Windows.Forms.Button btnUpp1;
        private System.Windows.Forms.Button btnDow2;
        private System.Windows.Forms.Button btnUpp2;
        private System.Windows.Forms.Button btnDow3;
        private System.Windows.Forms.Button btnUpp3;
        private System.Windows.Forms.Button btnEdit1;
        private System.Windows.Forms.Button btnEdit2;
        private System.Windows.Forms.Button btnEdit3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column001;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column003;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column004;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column005;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column006;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column007;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column008;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column009;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column010;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column011;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column101;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column102;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column103;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column104;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column105;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column106;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column107;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column108;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column109;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column110;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column111;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column112;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column201;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column202;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column204;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column205;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column206;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column207;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column208;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column209;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column210;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column211;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column212;

        /// <summary>
        /// The per-channel controls gathered into arrays by channel index, so one shared handler
        /// can serve any grid once it reads the index from the sender's Tag.
        /// </summary>
        private DataGridView[] dGrid = new DataGridView[3];
        private Button[]    btnAdd    = new Button[3];
        private Button[]    btnDel    = new Button[3];
        private Button[]    btnEdit   = new Button[3];
        private Button[]    btnImport = new Button[3];
        private Button[]    btnExport = new Button[3];
        
        /// <summary>
        /// Channel names by grid index, used only to build the default export file name, for
        /// example CAN2_Signal.csv.
        /// </summary>
        private string[] ChName     = new string[] { "CAN1", "CAN2", "LIN"};
        /// <summary>
        /// Display text of the ID-type combo. An item's index is the IdType number stored in
        /// SIGNAL_INFO and written to CSV: 0 for standard, 1 for extended. Cells hold this text, so
        /// comparisons elsewhere must use these exact strings, as btnAdd and the CAN value-changed
        /// handler do with the literal standard text.
        /// </summary>
        private string[] IdTypeItems = new string[] { "STD(11bit)", "EXT(29bit)" };
        /// <summary>
        /// Endian combo text. Index 0 (Big) and 1 (Little) are the Endian numbers in SIGNAL_INFO
        /// and in the CSV. Saving treats any text other than Big as Little.
        /// </summary>
        private string[] EndianItems = new string[] { "Big", "Little" };

        /// <summary>
        /// The editing text box that currently carries a KeyPress filter, one field per kind of
        /// filter. CellEndEdit uses it to detach the filter, because the grid reuses its editing
        /// control for later cells of other columns.
        /// </summary>
        private DataGridViewTextBoxEditingControl FdGridTextBox1 = null;  //16진
        private DataGridViewTextBoxEditingControl FdGridTextBox2 = null;  //부호없는 정수
        private DataGridViewTextBoxEditingControl FdGridTextBox3 = null;  //부동소수점

        /// <summary>
        /// Column positions of the signal fields, defaulting to the CAN grid layout with the
        /// ID-type column at 2. The fields are mutable because Load rewrites them for the LIN
        /// layout, where ID_TYPE becomes -1 so that the column loops in import and export find no
        /// ID-type column.
        /// </summary>
        public class _COLS
        {
            public int NUMBER    = 0;
            public int NAME      = 1;
            public int ID_TYPE   = 2;
            public int ID        = 3;
            public int START_BIT = 4;
            public int BIT_SIZE  = 5;
            public int SIGNED    = 6;
            public int ENDIAN    = 7;
            public int SCALE     = 8;
            public int OFFSET    = 9;
            public int UNIT      = 10;
            public int MIN       = 11;
            public int MAX       = 12;
            public int COMMENT   = 13;
        };

        /// <summary>
        /// One map serves all grids. Only the grids of the current Mode are used, and those share a
        /// single layout: two 14-column CAN grids, or the 13-column LIN grid on its own.
        /// </summary>
        private _COLS COLS  = new _COLS();
        /// <summary>
        /// 0 shows and saves the two CAN grids, 1 only the LIN grid. It must be set before the form
        /// loads, because Load, InitDataGrid, LoadGrid and SaveGrid all branch on it.
        /// </summary>
        public int Mode { get; set; }

        /// <summary>
        /// False until Load finishes. The bit-size clamp in the value-changed handlers runs only
        /// while this is true, so rows loaded from the project keep their stored sizes. The
        /// row-move buttons clear it while they copy values and restore it afterwards.
        /// </summary>
        private bool FbLoadEnd = false;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer controls and keeps the project. It then gathers the per-channel
        /// controls into the arrays and tags each with its channel index.
        /// </summary>
        public frmSignalConfig(ref CanLineProj prj)
        {
            InitializeComponent();
            FPrj = prj;

            dGrid[0] = dGrid1;
            dGrid[1] = dGrid2;
            dGrid[2] = dGrid3;

            btnAdd[0] = btnAdd1;
            btnAdd[1] = btnAdd2;
            btnAdd[2] = btnAdd3;

            btnDel[0] = btnDel1;
            btnDel[1] = btnDel2;
            btnDel[2] = btnDel3;

            btnEdit[0] = btnEdit1;
            btnEdit[1] = btnEdit2;
            btnEdit[2] = btnEdit3;

            btnImport[0] = btnImport1;
            btnImport[1] = btnImport2;
            btnImport[2] = btnImport3;

            btnExport[0] = btnExport1;
            btnExport[1] = btnExport2;
            btnExport[2] = btnExport3;

            // Tag holds the channel index, and handlers read it back with
            // int.Parse(Tag.ToString()). That call also reads the string tags the designer gives
            // the up and down buttons; this loop overwrites those with the same numbers as ints.
            for (int i = 0; i < 3; ++i)
            {
                dGrid[i].Tag = i;
                btnAdd[i].Tag = i;
                btnDel[i].Tag = i;
                btnEdit[i].Tag = i;
                btnImport[i].Tag = i;
                btnExport[i].Tag = i;
            }
        }

        /// <summary>
        /// Prepares the grids in a fixed order: remap COLS for Mode 1, style the columns, fill rows
        /// from the project, then drop the tabs of channels not shown. The remap must come first,
        /// because InitDataGrid and LoadGrid address cells through COLS.
        /// </summary>
        private void frmSignalConfig_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < dGrid.Length; ++i)
            {
                // Layout is suspended on all three grids, even ones about to be hidden. It is
                // resumed in finally, so an exception during loading does not leave them frozen.
                dGrid[i].SuspendLayout();
            }
            try
            {
                if (Mode == 1)
                {
                    // LIN rows have no ID-type column, so every field from ID onward sits one
                    // column left of the CAN layout.
                    COLS.NUMBER    = 0;
                    COLS.NAME      = 1;
                    COLS.ID        = 2;
                    COLS.START_BIT = 3;
                    COLS.BIT_SIZE  = 4;
                    COLS.SIGNED    = 5;
                    COLS.ENDIAN    = 6;
                    COLS.SCALE     = 7;
                    COLS.OFFSET    = 8;
                    COLS.UNIT      = 9;
                    COLS.MIN       = 10;
                    COLS.MAX       = 11;
                    COLS.COMMENT   = 12;
                    COLS.ID_TYPE   = -1;    //없음
                }
                InitDataGrid();
                LoadGrid();
                // Tabs are removed only after the grids are filled. In Mode 0 the LIN tab at index
                // 2 is dropped.
                if (Mode == 0)
                {
                    tabControl1.TabPages.RemoveAt(2);
                }
                else if (Mode == 1)
                {
                    // LIN is selected first: Mono shows no page when the selected one is removed.
                    tabControl1.SelectedIndex = 2;
                    // Removing index 0 twice drops CAN1 first, then CAN2, which has moved up to
                    // index 0.
                    tabControl1.TabPages.RemoveAt(0);
                    tabControl1.TabPages.RemoveAt(0);
                }
            }
            finally
            {
                for (int i = 0; i < dGrid.Length; ++i)
                {
                    dGrid[i].ResumeLayout();
                }
                Cursor.Current = Cursors.Default;
                // Set last, so value changes raised while loading never clamp bit sizes.
                FbLoadEnd = true;
            }
        }

        /// <summary>
        /// Fills the combo columns' item lists and styles each grid in use. Endian items go to all
        /// three grids. ID-type items are added only in Mode 0, since the LIN grid has no such
        /// column.
        /// </summary>
        private void InitDataGrid()
        {
            //-Column Header
            if (Mode == 0)
            {
                foreach (string name in IdTypeItems)
                {
                    Column003.Items.Add(name);
                    Column103.Items.Add(name);
                }
            }
            foreach (string name in EndianItems)
            {
                Column008.Items.Add(name);
                Column108.Items.Add(name);
                Column208.Items.Add(name);
            }
            // Grids 0 and 1 in Mode 0, grid 2 alone in Mode 1. LoadGrid and SaveGrid use the same
            // range.
            int baseGrid = (Mode == 0) ? 0 : 2;
            int endGrid = (Mode == 0) ? 1 : 2;
            for (int g = baseGrid; g <= endGrid; g++)
            {
                // DoubleBuffered is protected on DataGridView, so it is set through reflection to
                // cut flicker when many cells repaint.
                Type type = typeof(DataGridView);
                PropertyInfo propertyInfo = type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
                propertyInfo.SetValue(dGrid[g], true, null);

                // Cell selection with MultiSelect lets a click on the number column select a whole
                // row (see dGrid1_Click), while other clicks select single cells.
                dGrid[g].MultiSelect = true;
                dGrid[g].SelectionMode = DataGridViewSelectionMode.CellSelect;
                dGrid[g].AllowUserToResizeColumns = false;
                dGrid[g].AllowUserToResizeRows = false;
                dGrid[g].ScrollBars = ScrollBars.Both;

                dGrid[g].Rows.Clear();

                dGrid[g].ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dGrid[g].EnableHeadersVisualStyles = false; //For Change Header Color
                dGrid[g].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dGrid[g].AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                // Overrides the row height of 21 that the designer sets, for grids in use only.
                dGrid[g].RowTemplate.Height = 26;
                // Invariant culture makes the grid show numbers such as Scale with a dot as the
                // decimal mark, the same form CsvExport writes.
                dGrid[g].DefaultCellStyle.FormatProvider = CultureInfo.InvariantCulture;

                for (int i = 0; i < dGrid[g].ColumnCount; ++i)
                {
                    dGrid[g].Columns[i].Resizable = DataGridViewTriState.True;//Allow resize clumn width
                    dGrid[g].Columns[i].SortMode   = DataGridViewColumnSortMode.NotSortable;//Sorting 비활성
                    dGrid[g].Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//모든셀 중앙정렬
                    dGrid[g].Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                }

                // The number column is read-only and grey. Its values come only from LoadGrid,
                // CsvImport and the renumber loops.
                dGrid[g].Columns[COLS.NUMBER].ReadOnly = true;
                dGrid[g].Columns[COLS.NUMBER].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                dGrid[g].Columns[COLS.NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dGrid[g].Columns[COLS.COMMENT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dGrid[g].Columns[COLS.UNIT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dGrid[g].Columns[COLS.SCALE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dGrid[g].Columns[COLS.OFFSET].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dGrid[g].Columns[COLS.MIN].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dGrid[g].Columns[COLS.MAX].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Appends one row per stored signal to each grid in use, turning stored numbers back into
        /// the combo text and hex ID text the cells expect. Rows are appended, not replaced, so it
        /// relies on InitDataGrid having cleared the grids. FbLoadEnd is still false here, so bit
        /// sizes are not clamped.
        /// </summary>
        private void LoadGrid()
        {
            {
                int baseGrid = (Mode == 0) ? 0 : 2;
                int endGrid = (Mode == 0) ? 1 : 2;
                for (int g = baseGrid; g <= endGrid; g++)
                {
                    foreach (CanLineProj.SIGNAL_INFO row in FPrj.Signals[g])
                    {
                        int r = dGrid[g].Rows.Add();
                        dGrid[g][COLS.NUMBER, r].Value    = (r + 1).ToString();
                        dGrid[g][COLS.NAME, r].Value      = row.Name;
                        if (Mode == 0)
                        {
                            // An IdType outside the list shows as the standard text, so the row
                            // saves back as 0.
                            dGrid[g][COLS.ID_TYPE, r].Value = (row.IdType < IdTypeItems.Length ? IdTypeItems[row.IdType] : IdTypeItems[0]);
                            // The ID is shown as fixed-width hex by type. A standard 0x1A0 shows
                            // as 1A0 and an extended 0x123 as 00000123; LIN IDs use two digits.
                            if (row.IdType == 1)
                            {
                                dGrid[g][COLS.ID, r].Value      = row.ID.ToString("X8");
                            }
                            else
                            {
                                dGrid[g][COLS.ID, r].Value      = row.ID.ToString("X3");
                            }
                        }
                        else
                        {
                            dGrid[g][COLS.ID, r].Value      = row.ID.ToString("X2");
                        }
                        // Numeric fields go in as their own types, not as text. Code that reads
                        // them back goes through GridValue and parses the result.
                        dGrid[g][COLS.START_BIT, r].Value = row.StartBit;
                        dGrid[g][COLS.BIT_SIZE, r].Value  = row.BitSize;
                        dGrid[g][COLS.SIGNED, r].Value    = row.Signed;
                        // An Endian number outside the list shows as Big.
                        dGrid[g][COLS.ENDIAN, r].Value    = (row.Endian < EndianItems.Length ? EndianItems[row.Endian] : EndianItems[0]);
                        dGrid[g][COLS.SCALE, r].Value     = row.Scale;
                        dGrid[g][COLS.OFFSET, r].Value    = row.Offset;
                        dGrid[g][COLS.UNIT, r].Value      = row.Unit;
                        dGrid[g][COLS.MIN, r].Value       = row.Min;
                        dGrid[g][COLS.MAX, r].Value       = row.Max;
                        dGrid[g][COLS.COMMENT, r].Value   = row.Comment;
                    }
                }
            }
        }

        /// <summary>
        /// Shared click handler of all three grids, also called directly after a row move. When the
        /// current cell is in the number column, it selects every cell of that row, standing in for
        /// the row selection that CellSelect mode does not give. Delete then removes that row.
        /// </summary>
        private void dGrid1_Click(object sender, EventArgs e)
        {
            DataGridView dGrid = (DataGridView)sender;

            if (dGrid.CurrentCell == null) return;
            int r = dGrid.CurrentCell.RowIndex;

            if (dGrid.CurrentCell.ColumnIndex == COLS.NUMBER)
            {
                dGrid.SuspendLayout();
                try
                {
                    //Row Select
                    for (int i = 0; i < dGrid.Columns.Count; i++)
                    {
                        dGrid[i, r].Selected = true;
                    }
                }
                finally
                {
                    dGrid.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Inserts a blank signal row just below the current row, fills in defaults and renumbers.
        /// It appends instead when there is no current cell or the current row is the last one. For
        /// example, with five rows and the second current, the new row becomes index 2 and the old
        /// rows 3 to 5 move down.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int g = int.Parse(button.Tag.ToString());
            int r;
            if (dGrid[g].CurrentCell == null)
            {
                r = dGrid[g].Rows.Add();
            }
            else
            {
                r = dGrid[g].CurrentCell.RowIndex;
                if (r == (dGrid[g].Rows.Count - 1))
                {
                    r = dGrid[g].Rows.Add();
                }
                else
                {
                    // An empty value array inserts a row with no values; the defaults below fill
                    // the fields that the rest of the code parses.
                    dGrid[g].Rows.Insert(r + 1, new Object[] { });
                    r++;
                }
            }

            // Defaults match what SaveGrid and CsvImport fall back to: start bit 0, size 1,
            // unsigned, big endian, scale 1, offset 0. The ID stays empty, so SaveGrid drops the
            // row until both an ID and a name are typed.
            if (Mode == 0) dGrid[g][COLS.ID_TYPE, r].Value = "STD(11bit)";
            dGrid[g][COLS.ID, r].Value = "";
            dGrid[g][COLS.START_BIT, r].Value = "0";
            dGrid[g][COLS.BIT_SIZE, r].Value = "1";
            dGrid[g][COLS.SIGNED, r].Value = false;
            dGrid[g][COLS.ENDIAN, r].Value = "Big";
            dGrid[g][COLS.SCALE, r].Value = "1";
            dGrid[g][COLS.OFFSET, r].Value = "0";

            //Renumber
            for (int i = 0; i < dGrid[g].Rows.Count; ++i)
            {
                // Every row is renumbered, because an insert shifts the numbers of all rows below
                // it.
                dGrid[g][COLS.NUMBER, i].Value = (i + 1).ToString();
            }
            // Focus moves to the new row's number cell, so the next Add inserts below the new row.
            dGrid[g].CurrentCell = dGrid[g][COLS.NUMBER, r];
        }

        /// <summary>
        /// Deletes every row that has at least one selected cell, after a Yes/No prompt whose
        /// default button is No.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int g = int.Parse(button.Tag.ToString());
            if (dGrid[g].CurrentCell == null) return;
            List<int> delRowIndices = new List<int>();
            if (DialogResult.Yes == MessageBox.Show(Properties.Resources.MsgConfirmDeleteSelectedRow, Properties.Resources.MsgConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // Row indices are collected without duplicates, since a fully selected row
                // contributes one cell per column.
                foreach (DataGridViewCell cell in dGrid[g].SelectedCells)
                {
                    if (0 > delRowIndices.IndexOf(cell.RowIndex))
                    {
                        delRowIndices.Add(cell.RowIndex);
                    }
                }
                // Sorted from high to low so each removal leaves the lower indices still to be
                // removed in place. With rows 2 and 5 selected, removing 2 first would make
                // RemoveAt(5) hit the row that was 6.
                delRowIndices.Sort((a, b) => (b - a));
                foreach (int rowIndex in delRowIndices)
                {
                    dGrid[g].Rows.RemoveAt(rowIndex);
                }
            }

            //Renumber
            for (int i = 0; i < dGrid[g].Rows.Count; ++i)
            {
                // Renumbering runs whether or not the user confirmed; after No it rewrites the
                // same numbers.
                dGrid[g][COLS.NUMBER, i].Value = (i + 1).ToString();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Copies the grids into the project first. Setting DialogResult then closes the modal
            // form with OK.
            SaveGrid();
            this.DialogResult = DialogResult.OK;
        }

        //Import csv
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Replaces a grid's rows with the contents of a chosen CSV file. The rows are cleared
            // before the file is read, so after a read error the grid stays empty; the project
            // itself is untouched until OK.
            Button button = (Button)sender;
            int g = int.Parse(button.Tag.ToString());
            OpenFileDialog frm = new OpenFileDialog();
            frm.Filter = "Signal File(*.csv)|*.csv";
            if (frm.ShowDialog() == DialogResult.OK)
            {
                dGrid[g].Rows.Clear();
                CsvImport(g, frm.FileName);
            }
        }

        /// <summary>
        /// Reads a CSV in the layout CsvExport writes: one header line, then one signal per line
        /// with the row number first. Each field is checked the way the cell editors check it and
        /// replaced with a default when it fails. If opening or reading throws, it shows a message
        /// and returns false, and any rows added before the failure stay in the grid.
        /// </summary>
        private bool CsvImport(int no, string sFile)
        {
            try
            {
                // FileShare.ReadWrite lets the file be read while another program has it open for
                // writing. Shift-JIS is only the fallback encoding: with byte-order-mark detection
                // on, a UTF-8 file with a BOM, as CsvExport writes, is read as UTF-8.
                using (FileStream fs = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new StreamReader(fs, Encoding.GetEncoding("shift-jis"), true))
                {
                    // The header line is read only to skip it. Its fields are split but not used,
                    // so columns are matched by position, not by name. An empty file gives a null
                    // header, and the Split then throws into the catch, which reports a read
                    // error.
                    string header = reader.ReadLine();
                    #region [- Import The Header -]
                    string[] cells = header.Split(new char[] { ',' });
                    #endregion

                    #region [- Import & Write Data Grid View -]
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        // A field in double quotes may hold commas, as CsvExport writes it.
                        string[] linecells = GFuncs.CsvSplit(line);
                        // A line with fewer fields than the grid has columns is skipped without
                        // notice, and extra fields are ignored. For the 14-column CAN grid, a line
                        // needs at least 14 fields.
                        if (dGrid[no].ColumnCount <= linecells.Length)
                        {
                            int r = dGrid[no].Rows.Add();

                            // The file's first field is ignored; numbering restarts from the
                            // grid's own row index.
                            dGrid[no][COLS.NUMBER, r].Value = (r + 1).ToString();
                            for (int c = 1; c < dGrid[no].ColumnCount; ++c)
                            {
                                string sValue = linecells[c].Trim();
                                // ID type and endian are read as 0/1 numbers: exactly "1" gives
                                // the second item and anything else the first. In Mode 1, ID_TYPE
                                // is -1 and this branch never fires.
                                if (COLS.ID_TYPE == c)
                                {
                                    dGrid[no][c, r].Value = (sValue == "1") ? IdTypeItems[1] : IdTypeItems[0];
                                }
                                else if (COLS.ENDIAN == c)
                                {
                                    dGrid[no][c, r].Value = (sValue == "1") ? EndianItems[1] : EndianItems[0];
                                }
                                else if (COLS.SIGNED == c)
                                {
                                    bool b;
                                    // bool.TryParse accepts True or False in any letter case.
                                    // Other text, including 1 and 0, becomes false.
                                    if (bool.TryParse(sValue, out b))
                                    {
                                        dGrid[no][c, r].Value = b;
                                    }
                                    else
                                    {
                                        dGrid[no][c, r].Value = false;
                                    }
                                }
                                else if (COLS.ID == c)
                                {
                                    uint n;
                                    // The original text is stored, not a reformatted number. The
                                    // grid's value-changed handler then masks it to the ID width
                                    // of the row; the ID-type column, being earlier, already holds
                                    // its new value.
                                    if (GFuncs.UInt32TryParseHex(sValue, out n))
                                    {
                                        dGrid[no][c, r].Value = sValue;
                                    }
                                    else
                                    {
                                        dGrid[no][c, r].Value = "";
                                    }
                                }
                                else if (COLS.START_BIT == c)
                                {
                                    int n;
                                    // Same ranges as the cell validator: start bit 0 to 63 and bit
                                    // size 1 to 64. Text out of range falls back to the new-row
                                    // defaults.
                                    if (int.TryParse(sValue, out n) && (0 <= n) && (n <= 63))
                                    {
                                        dGrid[no][c, r].Value = sValue;
                                    }
                                    else
                                    {
                                        dGrid[no][c, r].Value = "0";
                                    }
                                }
                                else if (COLS.BIT_SIZE == c)
                                {
                                    int n;
                                    if (int.TryParse(sValue, out n) && (1 <= n) && (n <= 64))
                                    {
                                        dGrid[no][c, r].Value = sValue;
                                    }
                                    else
                                    {
                                        dGrid[no][c, r].Value = "1";
                                    }
                                }
                                else if ((COLS.SCALE == c) || (COLS.OFFSET == c) || (COLS.MIN == c) || (COLS.MAX == c))
                                {
                                    double d;
                                    // Unparsable scale becomes 1 and offset 0, while min and max
                                    // become empty, which SaveGrid keeps as empty text.
                                    if (GFuncs.TryParseDouble(sValue, out d))
                                    {
                                        dGrid[no][c, r].Value = sValue;
                                    }
                                    else
                                    {
                                        if (COLS.SCALE == c) dGrid[no][c, r].Value = "1";
                                        else if (COLS.OFFSET == c) dGrid[no][c, r].Value = "0";
                                        else if ((COLS.MIN == c) || (COLS.MAX == c)) dGrid[no][c, r].Value = "";
                                    }
                                }
                                else
                                {
                                    // Name, unit and comment are copied as trimmed text.
                                    dGrid[no][c, r].Value = sValue;
                                }
                            }
                        }
                    }

                    #endregion
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.MsgCsvReadError + "\r\n" + ex.Message, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }


        /// <summary>
        /// Rebuilds FPrj.Signals for the grids in use from their rows, keeping grid order. Each
        /// list is cleared first, so rows deleted in the grid disappear from the project. A row is
        /// kept only when its name is not empty and its ID parses as hex; other rows are dropped
        /// without notice. Edited is set even if nothing changed.
        /// </summary>
        private void SaveGrid()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                int baseGrid = (Mode == 0) ? 0 : 2;
                int endGrid = (Mode == 0) ? 1 : 2;
                for (int g = baseGrid; g <= endGrid; g++)
                {
                    FPrj.Signals[g].Clear();
                    for (int i = 0; i < dGrid[g].Rows.Count; ++i)
                    {
                        uint ID = 0;
                        if ((GFuncs.GridValue(ref dGrid[g], COLS.NAME, i) != "") && GFuncs.UInt32TryParseHex(GFuncs.GridValue(ref dGrid[g], COLS.ID, i), out ID))
                        {
                            CanLineProj.SIGNAL_INFO row = new CanLineProj.SIGNAL_INFO();
                            row.Name = GFuncs.GridValue(ref dGrid[g], COLS.NAME, i);
                            if (Mode == 0)
                            {
                                if (GFuncs.GridValue(ref dGrid[g], COLS.ID_TYPE, i) == IdTypeItems[1])
                                {
                                    row.IdType = 1;
                                }
                                else
                                {
                                    row.IdType = 0;
                                }
                            }
                            row.ID = ID;
                            // Unparsable numbers take the same defaults as a new row: start 0,
                            // size 1, unsigned, scale 1.0, offset 0.
                            row.StartBit = GFuncs.ToByteDef(GFuncs.GridValue(ref dGrid[g], COLS.START_BIT, i), 0);
                            row.BitSize = GFuncs.ToByteDef(GFuncs.GridValue(ref dGrid[g], COLS.BIT_SIZE, i), 1);
                            row.Signed = GFuncs.ToBoolDef(GFuncs.GridValue(ref dGrid[g], COLS.SIGNED, i), false);
                            // Only the exact Big text gives 0; any other text saves as Little (1).
                            if (GFuncs.GridValue(ref dGrid[g], COLS.ENDIAN, i) == EndianItems[0])
                            {
                                row.Endian = 0;
                            }
                            else
                            {
                                row.Endian = 1;
                            }
                            row.Scale = GFuncs.ToDoubleDef(GFuncs.GridValue(ref dGrid[g], COLS.SCALE, i), 1.0);
                            row.Offset = GFuncs.ToDoubleDef(GFuncs.GridValue(ref dGrid[g], COLS.OFFSET, i), 0);
                            row.Unit = GFuncs.GridValue(ref dGrid[g], COLS.UNIT, i);
                            // Min and Max are kept as text, so an empty cell stays empty in the
                            // project.
                            row.Min = GFuncs.GridValue(ref dGrid[g], COLS.MIN, i);
                            row.Max = GFuncs.GridValue(ref dGrid[g], COLS.MAX, i);
                            row.Comment = GFuncs.GridValue(ref dGrid[g], COLS.COMMENT, i);
                            FPrj.Signals[g].Add(row);
                        }
                    }
                }
                FPrj.Edited = true;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks for a target file, proposing the channel name plus _Signal.csv, and reports the
        /// path when CsvExport succeeds. On failure, CsvExport has already shown the error.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int g = int.Parse(button.Tag.ToString());
            SaveFileDialog frm = new SaveFileDialog();
            frm.Filter = "Signal File(*.csv)|*.csv";

            frm.FileName = ChName[g] + "_Signal.csv";
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (CsvExport(g, frm.FileName))
                {
                    MessageBox.Show(String.Format(Properties.Resources.MsgFileCreated, frm.FileName), Properties.Resources.MsgInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Writes the grid as CSV: a header built from the column header texts, then one line per
        /// row covering every column, including the row number. Combo columns become 0/1 indices,
        /// matching CsvImport. Other values are converted with the invariant culture, trimmed and
        /// passed through GFuncs.CsvField. An existing file is overwritten, and the output is UTF-8
        /// with a byte-order mark.
        /// </summary>
        private bool CsvExport(int no, string sFile)
        {
            try
            {
                using (StreamWriter st = new StreamWriter(sFile, false, new UTF8Encoding(true)))
                {
                    string header = "";
                    for (int i = 0; i < dGrid[no].ColumnCount; ++i)
                    {
                        // Header texts may contain line breaks for wrapping in the grid; these are
                        // removed so the header stays on one CSV line.
                        header += dGrid[no].Columns[i].HeaderText.Replace("\r\n","");
                        if (i != (dGrid[no].ColumnCount-1))
                        {
                            header += ",";
                        }
                    }
                    st.WriteLine(header);

                    for (int r = 0; r < dGrid[no].RowCount; ++r)
                    {
                        string strData = "";
                        for (int c = 0; c < dGrid[no].ColumnCount; ++c)
                        {
                            if (COLS.ID_TYPE == c)
                            {
                                if (GFuncs.GridValue(ref dGrid[no], c, r) == IdTypeItems[1]) 
                                {
                                    strData += "1";
                                }
                                else 
                                {
                                    strData += "0";
                                }
                            }
                            else if (COLS.ENDIAN == c)
                            {
                                if (GFuncs.GridValue(ref dGrid[no], c, r) == EndianItems[1]) 
                                {
                                    strData += "1";
                                }
                                else 
                                { 
                                    strData += "0";
                                }
                            }
                            else
                            {
                                // A checkbox value is written as True or False, which
                                // bool.TryParse reads back on import. Doubles use a dot decimal
                                // mark whatever the user's culture.
                                strData += GFuncs.CsvField(Convert.ToString(dGrid[no][c, r].Value, CultureInfo.InvariantCulture).Trim());
                            }
                            if (c != (dGrid[no].ColumnCount - 1))
                            {
                                strData += ",";
                            }
                        }
                        st.WriteLine(strData);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.MsgCsvWriteError + "\r\n" + ex.Message, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }


        /// <summary>
        /// Attaches a key filter to the text editor when the cell being edited is the ID, start bit
        /// or bit size, or scale, offset, min or max; other columns get no filter. The field keeps
        /// the editor so CellEndEdit can remove the handler; otherwise the reused editor would keep
        /// filtering keys in the next cell edited.
        /// </summary>
        private void dGrid1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dGrid = (DataGridView)sender;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                if (COLS.ID == dGrid.CurrentCell.ColumnIndex)//16Digit
                {
                    FdGridTextBox1 = (DataGridViewTextBoxEditingControl)e.Control;
                    FdGridTextBox1.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress1);
                }
                else if ((COLS.START_BIT == dGrid.CurrentCell.ColumnIndex) || (COLS.BIT_SIZE == dGrid.CurrentCell.ColumnIndex))//부호없는 정수
                {
                    FdGridTextBox2 = (DataGridViewTextBoxEditingControl)e.Control;
                    FdGridTextBox2.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress2);
                }
                else if ((COLS.SCALE == dGrid.CurrentCell.ColumnIndex) || 
                         (COLS.OFFSET == dGrid.CurrentCell.ColumnIndex) ||
                         (COLS.MIN == dGrid.CurrentCell.ColumnIndex) ||
                         (COLS.MAX == dGrid.CurrentCell.ColumnIndex))
                {
                    FdGridTextBox3 = (DataGridViewTextBoxEditingControl)e.Control;
                    FdGridTextBox3.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress3);
                }
            }
        }

        /// <summary>
        /// Detaches whichever filters are attached and clears the fields. A new delegate removes
        /// the handler because delegates to the same method on the same object compare equal.
        /// </summary>
        private void dGrid1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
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
            if (FdGridTextBox3 != null)
            {
                FdGridTextBox3.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress3);
                FdGridTextBox3 = null;
            }
        }

        /// <summary>
        /// Hex filter for ID cells. Keys accepted by IsKeyCharUInt and the letters A to F pass, a
        /// to f are turned to upper case, and all other keys are swallowed by setting Handled.
        /// </summary>
        private void dataGridViewTextBox_KeyPress1(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;

            byte[] asciiBytes =
             System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(textBox.Text);

            if (GFuncs.IsKeyCharUInt(e) || ('A' <= e.KeyChar && e.KeyChar <= 'F') ) { }
            else if ('a' <= e.KeyChar && e.KeyChar <= 'f') { e.KeyChar = Char.ToUpper(e.KeyChar); }
            else { e.Handled = true; }
        }

        /// <summary>
        /// Start bit and bit size accept only keys that IsKeyCharUInt accepts; the range is checked
        /// later in CellValidating.
        /// </summary>
        private void dataGridViewTextBox_KeyPress2(object sender, KeyPressEventArgs e)
        {
            if (GFuncs.IsKeyCharUInt(e)) { }
            else { e.Handled = true; }
        }

        /// <summary>
        /// Scale, offset, min and max accept only keys that IsKeyCharFloat accepts; the whole text
        /// is parsed in CellValidating.
        /// </summary>
        private void dataGridViewTextBox_KeyPress3(object sender, KeyPressEventArgs e)
        {
            if (GFuncs.IsKeyCharFloat(e)) { }
            else { e.Handled = true; }
        }

        /// <summary>
        /// Checks only cells the user has edited. Edit mode is tested, not IsCurrentCellDirty,
        /// which Mono never sets for typed text. ID is not checked here: its keys are
        /// filtered and the value-changed handler masks it. Empty text is allowed for scale,
        /// offset, min and max.
        /// </summary>
        private void dGrid1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dGrid = (DataGridView)sender;
            if (e.RowIndex == dGrid.NewRowIndex || !dGrid.IsCurrentCellInEditMode)
            {
                return;
            }
            else 
            {
                if (e.ColumnIndex == COLS.ID)
                {
                    return;
                }
                else if (e.ColumnIndex == COLS.START_BIT)
                {
                    int n;
                    // Only text that parses as an int is range-checked, so an empty cell passes.
                    // Setting Cancel keeps the cell in edit mode until the value is fixed. For
                    // example, 64 is rejected as a start bit and 0 as a bit size.
                    if (int.TryParse(e.FormattedValue.ToString(), out n))
                    {
                        if ((0 <= n) && (n <= 63))
                        {
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.MsgRange0To63, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            e.Cancel = true;
                        }
                    }
                }
                else if (e.ColumnIndex == COLS.BIT_SIZE)
                {
                    int n;
                    if (int.TryParse(e.FormattedValue.ToString(), out n))
                    {
                        if ((1 <= n) && (n <= 64))
                        {
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.MsgRange1To64, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            e.Cancel = true;
                        }
                    }
                }
                else if ((e.ColumnIndex == COLS.SCALE) || (e.ColumnIndex == COLS.OFFSET) || 
                                         (e.ColumnIndex == COLS.MIN) || (e.ColumnIndex == COLS.MAX))
                {
                    double d;
                    if ((e.FormattedValue.ToString() != "") && !GFuncs.TryParseDouble(e.FormattedValue.ToString(), out d))
                    {
                        MessageBox.Show(Properties.Resources.MsgInvalidValue, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        e.Cancel = true;
                    } 
                }
            }
        }

        /// <summary>
        /// Value-changed handler of the two CAN grids. A change to the ID or its type re-masks the
        /// ID to the width of the type. A change to start bit, size or endian cuts the size to what
        /// fits in 64 bits from the start bit. It runs for programmatic writes too, including
        /// loading, import, Add and the edit dialog.
        /// </summary>
        private void dGrid1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dGrid = (DataGridView)sender;
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            // Header cells raise the event with index -1 and are ignored.
            if (0 > col || 0 > row) return;
            if (col == COLS.ID_TYPE || col == COLS.ID)
            {
                uint n;
                if (GFuncs.UInt32TryParseHex(GFuncs.GridValue(ref dGrid, COLS.ID, row), out n))
                {
                    // Any type text other than the standard one is treated as extended.
                    if (dGrid[COLS.ID_TYPE, row].Value.ToString() == "STD(11bit)")
                    {
                        // A standard ID keeps 11 bits and is shown as three hex digits, for
                        // example "FFF" becomes "7FF". An extended ID keeps 29 bits as eight
                        // digits, for example "FFFFFFFF" becomes "1FFFFFFF". The written value
                        // masks to itself, so running the handler again gives the same text;
                        // interned, it is also the same string object, which Mono needs to stop
                        // raising CellValueChanged again for it (it compares by reference).
                        dGrid[COLS.ID, row].Value = string.Intern(((n & 0x7FF) & 0xFFF).ToString("X3"));
                    }
                    else
                    {
                        dGrid[COLS.ID, row].Value = string.Intern(((n & 0x1FFFFFFF) & 0xFFFFFFFF).ToString("X8"));
                    }
                }
            }
            else if (col == COLS.START_BIT || col == COLS.BIT_SIZE || col == COLS.ENDIAN)
            {
                if(FbLoadEnd)
                {
                    // nMaxBitSize is the number of bits left from the start bit to the end of a
                    // 64-bit frame. A larger bit size is cut down to it.
                    int nMaxBitSize, nStartBit, nBitSize;
                    if (int.TryParse(GFuncs.GridValue(ref dGrid, COLS.START_BIT, e.RowIndex), out nStartBit) &&
                        int.TryParse(GFuncs.GridValue(ref dGrid, COLS.BIT_SIZE, e.RowIndex), out nBitSize))
                    {
                        // Without endian text no limit is known, so nothing is clamped.
                        if (0 < GFuncs.GridValue(ref dGrid, COLS.ENDIAN, e.RowIndex).Length)
                        {
                            if (GFuncs.GridValue(ref dGrid, COLS.ENDIAN, e.RowIndex) == EndianItems[1])
                            {//Little
                                // Little endian counts up from the start bit; start bit 10 leaves
                                // 54 bits.
                                nMaxBitSize = 64 - nStartBit;
                            }
                            else 
                            {//Big
                                // Big endian counts from the start bit's byte toward the frame's
                                // end. Start bit 7 gives 64 - 0 - 0 = 64, start bit 0 gives 64 - 0
                                // - 7 = 57, and start bit 12 gives 64 - 8 - 3 = 53.
                                nMaxBitSize = 64 - (nStartBit / 8 * 8) - (7 - (nStartBit % 8));//Byte단위 -> 64bit채널순 ; Big Endian
                            }

                            if (nMaxBitSize < nBitSize)
                            {
                                // Writing the size raises this handler again. On that pass the
                                // size equals nMaxBitSize, so nothing more changes. The cell now
                                // holds an int instead of text.
                                dGrid[COLS.BIT_SIZE, e.RowIndex].Value = nMaxBitSize;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Value-changed handler of the LIN grid. It mirrors the CAN handler, except that the ID
        /// has no type and keeps only its low 6 bits as two hex digits: 40 becomes 00 and FF
        /// becomes 3F. The string is interned for the same reason as in the CAN handler.
        /// </summary>
        private void dGrid3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dGrid = (DataGridView)sender;
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            if (0 > col || 0 > row) return;
            if (col == COLS.ID)
            {
                uint n;
                if (GFuncs.UInt32TryParseHex(GFuncs.GridValue(ref dGrid, COLS.ID, row), out n))
                {
                    dGrid[COLS.ID, row].Value = string.Intern(((n & 0x3F) & 0xFF).ToString("X2"));
                }
            }
            else if (col == COLS.START_BIT || col == COLS.BIT_SIZE || col == COLS.ENDIAN)
            {
                if (FbLoadEnd)
                {
                    int nMaxBitSize, nStartBit, nBitSize;
                    if (int.TryParse(GFuncs.GridValue(ref dGrid, COLS.START_BIT, e.RowIndex), out nStartBit) &&
                        int.TryParse(GFuncs.GridValue(ref dGrid, COLS.BIT_SIZE, e.RowIndex), out nBitSize))
                    {
                        if (0 < GFuncs.GridValue(ref dGrid, COLS.ENDIAN, e.RowIndex).Length)
                        {
                            if (GFuncs.GridValue(ref dGrid, COLS.ENDIAN, e.RowIndex) == EndianItems[1])
                            {//Little
                                nMaxBitSize = 64 - nStartBit;
                            }
                            else
                            {//Big
                                nMaxBitSize = 64 - (nStartBit / 8 * 8) - (7 - (nStartBit % 8));//Byte단위 -> 64bit채널순 ; Big Endian
                            }

                            if (nMaxBitSize < nBitSize)
                            {
                                // Writing the size re-enters this handler with a size that now
                                // fits, so the chain stops after one more pass.
                                dGrid[COLS.BIT_SIZE, e.RowIndex].Value = nMaxBitSize;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Commits a combo edit as soon as a new item is picked, so CellValueChanged runs at once.
        /// The ID mask or size clamp then sees the new type or endian without the user leaving the
        /// cell.
        /// </summary>
        private void dGrid1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dGrid = (DataGridView)sender;
            if ((dGrid.CurrentCellAddress.X == COLS.ID_TYPE
                || dGrid.CurrentCellAddress.X == COLS.ENDIAN)
                && dGrid.IsCurrentCellDirty)
            {
                dGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Swaps every column except the row number with the row above and keeps the moved row
        /// selected. Nothing happens on the first row. Values move as text through GridValue; the
        /// bit-size clamp is off during the copy, as each row's values fit together as they are.
        /// </summary>
        private void btnUpp1_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int g = int.Parse(button.Tag.ToString());
            if (dGrid[g].CurrentCell == null) return;

            dGrid[g].SuspendLayout();
            try
            {
                int Idx = dGrid[g].CurrentRow.Index;
                // Returning here still runs finally, which sets FbLoadEnd back to true.
                if (Idx == 0) return;
                FbLoadEnd = false;
                string[] sTmp = new string[dGrid[g].ColumnCount];
                // Column 0 is skipped so the row numbers stay in place; slot 0 of the array stays
                // unused.
                for (int i = 1; i < dGrid[g].ColumnCount; i++)
                {
                    sTmp[i] = GFuncs.GridValue(ref dGrid[g], i, Idx - 1);
                }
                for (int i = 1; i < dGrid[g].ColumnCount; i++)
                {
                    dGrid[g].Rows[Idx - 1].Cells[i].Value = GFuncs.GridValue(ref dGrid[g], i, Idx);
                }
                for (int i = 1; i < dGrid[g].ColumnCount; i++)
                {
                    dGrid[g].Rows[Idx].Cells[i].Value = sTmp[i];
                }
                dGrid[g].CurrentCell = dGrid[g][COLS.NUMBER, Idx - 1];

                // The current cell is now the moved row's number cell, so the click handler
                // selects that whole row.
                dGrid1_Click(dGrid[g], e);
            }
            finally
            {
                FbLoadEnd = true;
                dGrid[g].ResumeLayout();
            }

        }

        /// <summary>
        /// Mirror of btnUpp1_Click: swaps the current row with the one below and keeps the moved
        /// row selected, with the clamp off during the copy. Nothing happens on the last row.
        /// </summary>
        private void btnDow1_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int g = int.Parse(button.Tag.ToString());
            if (dGrid[g].CurrentCell == null) return;

            dGrid[g].SuspendLayout();
            try
            {
                int Idx = dGrid[g].CurrentRow.Index;
                if (dGrid[g].Rows.Count - 1 == Idx) return;
                FbLoadEnd = false;
                string[] sTmp = new string[dGrid[g].ColumnCount];
                for (int i = 1; i < dGrid[g].ColumnCount; i++)
                {
                    sTmp[i] = GFuncs.GridValue(ref dGrid[g], i, Idx + 1);
                }
                for (int i = 1; i < dGrid[g].ColumnCount; i++)
                {
                    dGrid[g].Rows[Idx + 1].Cells[i].Value = GFuncs.GridValue(ref dGrid[g], i, Idx);
                }
                for (int i = 1; i < dGrid[g].ColumnCount; i++)
                {
                    dGrid[g].Rows[Idx].Cells[i].Value = sTmp[i];
                }
                dGrid[g].CurrentCell = dGrid[g][COLS.NUMBER, Idx + 1];

                dGrid1_Click(dGrid[g], e);
            }
            finally
            {
                FbLoadEnd = true;
                dGrid[g].ResumeLayout();
            }
        }

        /// <summary>
        /// Opens the signal edit dialog on the current row, filling it from the cells with the same
        /// parsing and defaults SaveGrid uses. On OK it writes the dialog's values back into the
        /// row. These writes raise CellValueChanged, so the ID is masked and the bit size clamped
        /// as for typed values. The dialog is disposed afterwards, since a form shown with
        /// ShowDialog is not disposed by closing.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int g = int.Parse(button.Tag.ToString());
            if (dGrid[g].CurrentCell == null) return;
            int r = dGrid[g].CurrentCell.RowIndex;

            frmEditSignal frm = new frmEditSignal();
            uint uValue;
            frm.SigName = GFuncs.GridValue(ref dGrid[g], COLS.NAME, r);
            if (Mode == 0)
            {
                if (GFuncs.GridValue(ref dGrid[g], COLS.ID_TYPE, r) == IdTypeItems[1])
                {
                    frm.IdType = 1;
                }
                else
                {
                    frm.IdType = 0;
                }
            }
            if (GFuncs.UInt32TryParseHex(GFuncs.GridValue(ref dGrid[g], COLS.ID, r), out uValue))
            {
                frm.ID = uValue;
            }
            frm.StartBit = GFuncs.ToIntDef(GFuncs.GridValue(ref dGrid[g], COLS.START_BIT, r), 0);
            frm.BitSize = GFuncs.ToByteDef(GFuncs.GridValue(ref dGrid[g], COLS.BIT_SIZE, r), 1);
            frm.Signed = GFuncs.ToBoolDef(GFuncs.GridValue(ref dGrid[g], COLS.SIGNED, r), false);
            if (GFuncs.GridValue(ref dGrid[g], COLS.ENDIAN, r) == EndianItems[0])
            {
                frm.Endian = 0;
            }
            else
            {
                frm.Endian = 1;
            }
            frm.BitScale = GFuncs.ToDoubleDef(GFuncs.GridValue(ref dGrid[g], COLS.SCALE, r), 1.0);
            frm.Offset = GFuncs.ToDoubleDef(GFuncs.GridValue(ref dGrid[g], COLS.OFFSET, r), 0);
            frm.Unit = GFuncs.GridValue(ref dGrid[g], COLS.UNIT, r);
            frm.Min = GFuncs.GridValue(ref dGrid[g], COLS.MIN, r);
            frm.Max = GFuncs.GridValue(ref dGrid[g], COLS.MAX, r);
            frm.Comment = GFuncs.GridValue(ref dGrid[g], COLS.COMMENT, r);
            frm.Mode = Mode;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                dGrid[g][COLS.NAME, r].Value = frm.SigName;
                if (Mode == 0)
                {
                    // The type is written before the ID, so the mask triggered by the ID write
                    // uses the new type.
                    dGrid[g][COLS.ID_TYPE, r].Value = (frm.IdType < IdTypeItems.Length ? IdTypeItems[frm.IdType] : IdTypeItems[0]);
                    if (frm.IdType == 1)
                    {
                        dGrid[g][COLS.ID, r].Value = frm.ID.ToString("X8");
                    }
                    else
                    {
                        dGrid[g][COLS.ID, r].Value = frm.ID.ToString("X3");
                    }
                }
                else
                {
                    // Mode 1 writes two hex digits, which the LIN handler then masks to 6 bits.
                    dGrid[g][COLS.ID, r].Value = frm.ID.ToString("X2");
                }
                // The endian is written before the bits so the bit-size clamp uses the new one.
                dGrid[g][COLS.ENDIAN, r].Value = EndianItems[frm.Endian];
                dGrid[g][COLS.START_BIT, r].Value = frm.StartBit;
                dGrid[g][COLS.BIT_SIZE, r].Value = frm.BitSize;
                dGrid[g][COLS.SIGNED, r].Value = frm.Signed;
                dGrid[g][COLS.SCALE, r].Value = frm.BitScale;
                dGrid[g][COLS.OFFSET, r].Value = frm.Offset;
                dGrid[g][COLS.UNIT, r].Value = frm.Unit;
                dGrid[g][COLS.MIN, r].Value = frm.Min;
                dGrid[g][COLS.MAX, r].Value = frm.Max;
                dGrid[g][COLS.COMMENT, r].Value = frm.Comment;
            }
            frm.Dispose();
        }

        /// <summary>
        /// LIN version that commits only the endian combo at once. ID_TYPE is not tested here: in
        /// Mode 1 it is -1, the same value CurrentCellAddress.X reports when no cell is current.
        /// </summary>
        private void dGrid3_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dGrid = (DataGridView)sender;
            if (dGrid.CurrentCellAddress.X == COLS.ENDIAN
                && dGrid.IsCurrentCellDirty)
            {
                dGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Keyboard actions on the selected cells of any grid: Enter toggles the sign checkboxes,
        /// Delete clears cells, and Ctrl+V pastes clipboard text.
        /// </summary>
        private void dGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dGrid = (DataGridView)sender;
            if (e.KeyData == Keys.Return)
            {
                foreach (DataGridViewCell cell in dGrid.SelectedCells)
                {
                    // Only cells of the sign column toggle, and a value that does not parse as a
                    // bool stays as it is.
                    if (cell.ColumnIndex == COLS.SIGNED)
                    {
                        if (dGrid.Columns[cell.ColumnIndex].ReadOnly == false)
                        {
                            bool bIsChecked;
                            if (bool.TryParse(cell.Value.ToString(), out bIsChecked))
                            {
                                cell.Value = !bIsChecked;
                            }
                        }
                    }
                }
            }
            else if (e.KeyData == Keys.Delete)
            {
                foreach (DataGridViewCell cell in dGrid.SelectedCells)
                {
                    // Read-only cells such as the row number are left alone. Checkboxes become
                    // false, combo cells keep their value so they always hold a list item, and
                    // text cells become empty. Setting Value does not raise CellValidating, so
                    // empty text is not range-checked; SaveGrid later falls back to defaults, or
                    // drops the row when its ID or name is empty.
                    if (cell.ReadOnly == false)
                    {
                        DataGridViewColumn column = cell.OwningColumn;
                        if (column is DataGridViewCheckBoxColumn)
                        {
                            cell.Value = false;
                        }
                        else if (column is DataGridViewComboBoxColumn)
                        {
                            continue;
                        }
                        else
                        {
                            cell.Value = "";
                        }
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // The lambda passed to GFuncs.PasteText decides, per target column and value,
                // whether a pasted value passes. Its rules match CsvImport and the validator: a
                // hex ID, start bit 0 to 63, bit size 1 to 64, parsable numbers for scale, offset,
                // min and max, and any text elsewhere.
                GFuncs.PasteText(dGrid, Clipboard.GetText(), (c, value) => 
                {
                    if (c == COLS.ID)
                    {
                        uint n;
                        return GFuncs.UInt32TryParseHex(value, out n);
                    }
                    else if (c == COLS.START_BIT)
                    {
                        int n;
                        return int.TryParse(value, out n) && (0 <= n) && (n <= 63);
                    }
                    else if (c == COLS.BIT_SIZE)
                    {
                        int n;
                        return int.TryParse(value, out n) && (1 <= n) && (n <= 64);
                    }
                    else if ((c == COLS.SCALE) || (c == COLS.OFFSET) || (c == COLS.MIN) || (c == COLS.MAX))
                    {
                        double d;
                        return GFuncs.TryParseDouble(value, out d);
                    }
                    return true;
                });
            }
        }

        /// <summary>
        /// Releases the component container when disposing, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: OK and Cancel buttons in a bottom panel, and one tab per channel
        /// holding a grid and a button panel. Grids 1 and 2 share every dGrid1_* handler; grid 3
        /// shares all but the value-changed and dirty-state handlers, which have LIN versions. Each
        /// kind of button on the three panels calls one shared handler. CAN ID cells take at most 8
        /// characters, and start bit, bit size and the LIN ID take 2. The LIN grid has 13 columns,
        /// with no ID type.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSignalConfig));
            this.btnOK = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dGrid1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEdit1 = new System.Windows.Forms.Button();
            this.btnDow1 = new System.Windows.Forms.Button();
            this.btnUpp1 = new System.Windows.Forms.Button();
            this.btnExport1 = new System.Windows.Forms.Button();
            this.btnImport1 = new System.Windows.Forms.Button();
            this.btnDel1 = new System.Windows.Forms.Button();
            this.btnAdd1 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dGrid2 = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnEdit2 = new System.Windows.Forms.Button();
            this.btnDow2 = new System.Windows.Forms.Button();
            this.btnUpp2 = new System.Windows.Forms.Button();
            this.btnExport2 = new System.Windows.Forms.Button();
            this.btnImport2 = new System.Windows.Forms.Button();
            this.btnDel2 = new System.Windows.Forms.Button();
            this.btnAdd2 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dGrid3 = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnEdit3 = new System.Windows.Forms.Button();
            this.btnDow3 = new System.Windows.Forms.Button();
            this.btnUpp3 = new System.Windows.Forms.Button();
            this.btnExport3 = new System.Windows.Forms.Button();
            this.btnImport3 = new System.Windows.Forms.Button();
            this.btnDel3 = new System.Windows.Forms.Button();
            this.btnAdd3 = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column001 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column003 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column004 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column005 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column006 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column007 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column008 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column009 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column010 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column011 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column101 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column102 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column103 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column104 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column105 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column106 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column107 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column108 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column109 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column110 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column111 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column112 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column201 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column202 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column204 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column205 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column206 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column207 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column208 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column209 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column210 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column211 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column212 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid2)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid3)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.btnExit);
            this.panel4.Controls.Add(this.btnOK);
            this.panel4.Name = "panel4";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.dGrid1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage1.Name = "tabPage1";
            // 
            // dGrid1
            // 
            resources.ApplyResources(this.dGrid1, "dGrid1");
            this.dGrid1.AllowUserToAddRows = false;
            this.dGrid1.AllowUserToDeleteRows = false;
            this.dGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column001,
            this.Column003,
            this.Column004,
            this.Column005,
            this.Column006,
            this.Column007,
            this.Column008,
            this.Column009,
            this.Column010,
            this.Column011,
            this.Column3,
            this.Column4,
            this.Column2});
            this.dGrid1.Name = "dGrid1";
            this.dGrid1.RowHeadersVisible = false;
            this.dGrid1.RowTemplate.Height = 21;
            this.dGrid1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid1_CellEndEdit);
            this.dGrid1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dGrid1_CellValidating);
            this.dGrid1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid1_CellValueChanged);
            this.dGrid1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dGrid1_CurrentCellDirtyStateChanged);
            this.dGrid1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGrid1_EditingControlShowing);
            this.dGrid1.Click += new System.EventHandler(this.dGrid1_Click);
            this.dGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGrid1_KeyDown);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnEdit1);
            this.panel1.Controls.Add(this.btnDow1);
            this.panel1.Controls.Add(this.btnUpp1);
            this.panel1.Controls.Add(this.btnExport1);
            this.panel1.Controls.Add(this.btnImport1);
            this.panel1.Controls.Add(this.btnDel1);
            this.panel1.Controls.Add(this.btnAdd1);
            this.panel1.Name = "panel1";
            // 
            // btnEdit1
            // 
            resources.ApplyResources(this.btnEdit1, "btnEdit1");
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.UseVisualStyleBackColor = true;
            this.btnEdit1.Click += new System.EventHandler(this.btnEdit1_Click);
            // 
            // btnDow1
            // 
            resources.ApplyResources(this.btnDow1, "btnDow1");
            this.btnDow1.Name = "btnDow1";
            this.btnDow1.Tag = "0";
            this.btnDow1.UseVisualStyleBackColor = true;
            this.btnDow1.Click += new System.EventHandler(this.btnDow1_Click);
            // 
            // btnUpp1
            // 
            resources.ApplyResources(this.btnUpp1, "btnUpp1");
            this.btnUpp1.Name = "btnUpp1";
            this.btnUpp1.Tag = "0";
            this.btnUpp1.UseVisualStyleBackColor = true;
            this.btnUpp1.Click += new System.EventHandler(this.btnUpp1_Click);
            // 
            // btnExport1
            // 
            resources.ApplyResources(this.btnExport1, "btnExport1");
            this.btnExport1.Name = "btnExport1";
            this.btnExport1.UseVisualStyleBackColor = true;
            this.btnExport1.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport1
            // 
            resources.ApplyResources(this.btnImport1, "btnImport1");
            this.btnImport1.Name = "btnImport1";
            this.btnImport1.UseVisualStyleBackColor = true;
            this.btnImport1.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDel1
            // 
            resources.ApplyResources(this.btnDel1, "btnDel1");
            this.btnDel1.Name = "btnDel1";
            this.btnDel1.UseVisualStyleBackColor = true;
            this.btnDel1.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd1
            // 
            resources.ApplyResources(this.btnAdd1, "btnAdd1");
            this.btnAdd1.Name = "btnAdd1";
            this.btnAdd1.UseVisualStyleBackColor = true;
            this.btnAdd1.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.dGrid2);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Name = "tabPage2";
            // 
            // dGrid2
            // 
            resources.ApplyResources(this.dGrid2, "dGrid2");
            this.dGrid2.AllowUserToAddRows = false;
            this.dGrid2.AllowUserToDeleteRows = false;
            this.dGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column101,
            this.Column102,
            this.Column103,
            this.Column104,
            this.Column105,
            this.Column106,
            this.Column107,
            this.Column108,
            this.Column109,
            this.Column110,
            this.Column111,
            this.Column5,
            this.Column6,
            this.Column112});
            this.dGrid2.Name = "dGrid2";
            this.dGrid2.RowHeadersVisible = false;
            this.dGrid2.RowTemplate.Height = 21;
            this.dGrid2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid1_CellEndEdit);
            this.dGrid2.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dGrid1_CellValidating);
            this.dGrid2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid1_CellValueChanged);
            this.dGrid2.CurrentCellDirtyStateChanged += new System.EventHandler(this.dGrid1_CurrentCellDirtyStateChanged);
            this.dGrid2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGrid1_EditingControlShowing);
            this.dGrid2.Click += new System.EventHandler(this.dGrid1_Click);
            this.dGrid2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGrid1_KeyDown);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnEdit2);
            this.panel2.Controls.Add(this.btnDow2);
            this.panel2.Controls.Add(this.btnUpp2);
            this.panel2.Controls.Add(this.btnExport2);
            this.panel2.Controls.Add(this.btnImport2);
            this.panel2.Controls.Add(this.btnDel2);
            this.panel2.Controls.Add(this.btnAdd2);
            this.panel2.Name = "panel2";
            // 
            // btnEdit2
            // 
            resources.ApplyResources(this.btnEdit2, "btnEdit2");
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.UseVisualStyleBackColor = true;
            this.btnEdit2.Click += new System.EventHandler(this.btnEdit1_Click);
            // 
            // btnDow2
            // 
            resources.ApplyResources(this.btnDow2, "btnDow2");
            this.btnDow2.Name = "btnDow2";
            this.btnDow2.Tag = "1";
            this.btnDow2.UseVisualStyleBackColor = true;
            this.btnDow2.Click += new System.EventHandler(this.btnDow1_Click);
            // 
            // btnUpp2
            // 
            resources.ApplyResources(this.btnUpp2, "btnUpp2");
            this.btnUpp2.Name = "btnUpp2";
            this.btnUpp2.Tag = "1";
            this.btnUpp2.UseVisualStyleBackColor = true;
            this.btnUpp2.Click += new System.EventHandler(this.btnUpp1_Click);
            // 
            // btnExport2
            // 
            resources.ApplyResources(this.btnExport2, "btnExport2");
            this.btnExport2.Name = "btnExport2";
            this.btnExport2.UseVisualStyleBackColor = true;
            this.btnExport2.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport2
            // 
            resources.ApplyResources(this.btnImport2, "btnImport2");
            this.btnImport2.Name = "btnImport2";
            this.btnImport2.UseVisualStyleBackColor = true;
            this.btnImport2.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDel2
            // 
            resources.ApplyResources(this.btnDel2, "btnDel2");
            this.btnDel2.Name = "btnDel2";
            this.btnDel2.UseVisualStyleBackColor = true;
            this.btnDel2.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd2
            // 
            resources.ApplyResources(this.btnAdd2, "btnAdd2");
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd2.UseVisualStyleBackColor = true;
            this.btnAdd2.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.dGrid3);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Name = "tabPage3";
            // 
            // dGrid3
            // 
            resources.ApplyResources(this.dGrid3, "dGrid3");
            this.dGrid3.AllowUserToAddRows = false;
            this.dGrid3.AllowUserToDeleteRows = false;
            this.dGrid3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGrid3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column201,
            this.Column202,
            this.Column204,
            this.Column205,
            this.Column206,
            this.Column207,
            this.Column208,
            this.Column209,
            this.Column210,
            this.Column211,
            this.Column7,
            this.Column8,
            this.Column212});
            this.dGrid3.Name = "dGrid3";
            this.dGrid3.RowHeadersVisible = false;
            this.dGrid3.RowTemplate.Height = 21;
            this.dGrid3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid1_CellEndEdit);
            this.dGrid3.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dGrid1_CellValidating);
            this.dGrid3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid3_CellValueChanged);
            this.dGrid3.CurrentCellDirtyStateChanged += new System.EventHandler(this.dGrid3_CurrentCellDirtyStateChanged);
            this.dGrid3.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGrid1_EditingControlShowing);
            this.dGrid3.Click += new System.EventHandler(this.dGrid1_Click);
            this.dGrid3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGrid1_KeyDown);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.btnEdit3);
            this.panel3.Controls.Add(this.btnDow3);
            this.panel3.Controls.Add(this.btnUpp3);
            this.panel3.Controls.Add(this.btnExport3);
            this.panel3.Controls.Add(this.btnImport3);
            this.panel3.Controls.Add(this.btnDel3);
            this.panel3.Controls.Add(this.btnAdd3);
            this.panel3.Name = "panel3";
            // 
            // btnEdit3
            // 
            resources.ApplyResources(this.btnEdit3, "btnEdit3");
            this.btnEdit3.Name = "btnEdit3";
            this.btnEdit3.UseVisualStyleBackColor = true;
            this.btnEdit3.Click += new System.EventHandler(this.btnEdit1_Click);
            // 
            // btnDow3
            // 
            resources.ApplyResources(this.btnDow3, "btnDow3");
            this.btnDow3.Name = "btnDow3";
            this.btnDow3.Tag = "2";
            this.btnDow3.UseVisualStyleBackColor = true;
            this.btnDow3.Click += new System.EventHandler(this.btnDow1_Click);
            // 
            // btnUpp3
            // 
            resources.ApplyResources(this.btnUpp3, "btnUpp3");
            this.btnUpp3.Name = "btnUpp3";
            this.btnUpp3.Tag = "2";
            this.btnUpp3.UseVisualStyleBackColor = true;
            this.btnUpp3.Click += new System.EventHandler(this.btnUpp1_Click);
            // 
            // btnExport3
            // 
            resources.ApplyResources(this.btnExport3, "btnExport3");
            this.btnExport3.Name = "btnExport3";
            this.btnExport3.UseVisualStyleBackColor = true;
            this.btnExport3.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport3
            // 
            resources.ApplyResources(this.btnImport3, "btnImport3");
            this.btnImport3.Name = "btnImport3";
            this.btnImport3.UseVisualStyleBackColor = true;
            this.btnImport3.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDel3
            // 
            resources.ApplyResources(this.btnDel3, "btnDel3");
            this.btnDel3.Name = "btnDel3";
            this.btnDel3.UseVisualStyleBackColor = true;
            this.btnDel3.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd3
            // 
            resources.ApplyResources(this.btnAdd3, "btnAdd3");
            this.btnAdd3.Name = "btnAdd3";
            this.btnAdd3.UseVisualStyleBackColor = true;
            this.btnAdd3.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column001
            // 
            resources.ApplyResources(this.Column001, "Column001");
            this.Column001.Name = "Column001";
            // 
            // Column003
            // 
            resources.ApplyResources(this.Column003, "Column003");
            this.Column003.Name = "Column003";
            this.Column003.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column003.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column004
            // 
            resources.ApplyResources(this.Column004, "Column004");
            this.Column004.MaxInputLength = 8;
            this.Column004.Name = "Column004";
            // 
            // Column005
            // 
            resources.ApplyResources(this.Column005, "Column005");
            this.Column005.MaxInputLength = 2;
            this.Column005.Name = "Column005";
            // 
            // Column006
            // 
            resources.ApplyResources(this.Column006, "Column006");
            this.Column006.MaxInputLength = 2;
            this.Column006.Name = "Column006";
            // 
            // Column007
            // 
            resources.ApplyResources(this.Column007, "Column007");
            this.Column007.Name = "Column007";
            this.Column007.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column007.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column008
            // 
            resources.ApplyResources(this.Column008, "Column008");
            this.Column008.Name = "Column008";
            this.Column008.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column008.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column009
            // 
            resources.ApplyResources(this.Column009, "Column009");
            this.Column009.Name = "Column009";
            // 
            // Column010
            // 
            resources.ApplyResources(this.Column010, "Column010");
            this.Column010.Name = "Column010";
            // 
            // Column011
            // 
            resources.ApplyResources(this.Column011, "Column011");
            this.Column011.Name = "Column011";
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column101
            // 
            resources.ApplyResources(this.Column101, "Column101");
            this.Column101.Name = "Column101";
            // 
            // Column102
            // 
            resources.ApplyResources(this.Column102, "Column102");
            this.Column102.Name = "Column102";
            // 
            // Column103
            // 
            resources.ApplyResources(this.Column103, "Column103");
            this.Column103.Name = "Column103";
            this.Column103.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column103.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column104
            // 
            resources.ApplyResources(this.Column104, "Column104");
            this.Column104.MaxInputLength = 8;
            this.Column104.Name = "Column104";
            // 
            // Column105
            // 
            resources.ApplyResources(this.Column105, "Column105");
            this.Column105.MaxInputLength = 2;
            this.Column105.Name = "Column105";
            // 
            // Column106
            // 
            resources.ApplyResources(this.Column106, "Column106");
            this.Column106.MaxInputLength = 2;
            this.Column106.Name = "Column106";
            // 
            // Column107
            // 
            resources.ApplyResources(this.Column107, "Column107");
            this.Column107.Name = "Column107";
            this.Column107.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column107.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column108
            // 
            resources.ApplyResources(this.Column108, "Column108");
            this.Column108.Name = "Column108";
            this.Column108.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column108.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column109
            // 
            resources.ApplyResources(this.Column109, "Column109");
            this.Column109.Name = "Column109";
            // 
            // Column110
            // 
            resources.ApplyResources(this.Column110, "Column110");
            this.Column110.Name = "Column110";
            // 
            // Column111
            // 
            resources.ApplyResources(this.Column111, "Column111");
            this.Column111.Name = "Column111";
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            // 
            // Column112
            // 
            resources.ApplyResources(this.Column112, "Column112");
            this.Column112.Name = "Column112";
            // 
            // Column201
            // 
            resources.ApplyResources(this.Column201, "Column201");
            this.Column201.Name = "Column201";
            // 
            // Column202
            // 
            resources.ApplyResources(this.Column202, "Column202");
            this.Column202.Name = "Column202";
            // 
            // Column204
            // 
            resources.ApplyResources(this.Column204, "Column204");
            this.Column204.MaxInputLength = 2;
            this.Column204.Name = "Column204";
            // 
            // Column205
            // 
            resources.ApplyResources(this.Column205, "Column205");
            this.Column205.MaxInputLength = 2;
            this.Column205.Name = "Column205";
            // 
            // Column206
            // 
            resources.ApplyResources(this.Column206, "Column206");
            this.Column206.MaxInputLength = 2;
            this.Column206.Name = "Column206";
            // 
            // Column207
            // 
            resources.ApplyResources(this.Column207, "Column207");
            this.Column207.Name = "Column207";
            this.Column207.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column207.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column208
            // 
            resources.ApplyResources(this.Column208, "Column208");
            this.Column208.Name = "Column208";
            this.Column208.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column208.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column209
            // 
            resources.ApplyResources(this.Column209, "Column209");
            this.Column209.Name = "Column209";
            // 
            // Column210
            // 
            resources.ApplyResources(this.Column210, "Column210");
            this.Column210.Name = "Column210";
            // 
            // Column211
            // 
            resources.ApplyResources(this.Column211, "Column211");
            this.Column211.Name = "Column211";
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            // 
            // Column212
            // 
            resources.ApplyResources(this.Column212, "Column212");
            this.Column212.Name = "Column212";
            // 
            // frmSignalConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel4);
            this.Name = "frmSignalConfig";
            this.Load += new System.EventHandler(this.frmSignalConfig_Load);
            this.panel4.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

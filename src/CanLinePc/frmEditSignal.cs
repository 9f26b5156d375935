using System;
using System.Globalization;
using System.Windows.Forms;

namespace CanLinePc
{
    /// <summary>
    /// One signal's definition. frmSignalConfig opens it modally to edit a row; the send windows
    /// show it as a read-only details window. The properties are set before Load, which copies
    /// them into the controls; OK copies the checked values back.
    /// </summary>
    public partial class frmEditSignal : Form
    {
        public string SigName { get; set; }
        public int IdType { get; set; }
        public uint ID { get; set; }
        public int StartBit { get; set; }
        public int BitSize { get; set; }
        public bool Signed { get; set; }
        /// <summary>
        /// 0 Big, 1 Little.
        /// </summary>
        public int Endian { get; set; }
        public double BitScale { get; set; }
        public double Offset { get; set; }
        public string Unit { get; set; }
        public string Min { get; set; }
        public string Max { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// 0 CAN shows the ID type; 1 LIN (TEDIT_MODE.EDIT) hides it.
        /// </summary>
        public int Mode { get; set; }
        /// <summary>
        /// Locks every field and hides OK.
        /// </summary>
        public bool ReadOnly { get; set; }

        public frmEditSignal()
        {
            InitializeComponent();
        }

        private void frmEditSignal_Load(object sender, EventArgs e)
        {
            txbName.Text = SigName;
            cmbIdType.SelectedIndex = (IdType == 1) ? 1 : 0;
            if (Mode == 1)
            {
                txbID.Text = ID.ToString("X2");
            }
            else
            {
                txbID.Text = ID.ToString((IdType == 1) ? "X8" : "X3");
            }
            txbStartBit.Text = StartBit.ToString();
            txbBitSize.Text = BitSize.ToString();
            chkSigned.Checked = Signed;
            cmbEndian.SelectedIndex = (Endian == 1) ? 1 : 0;
            txbScale.Text = BitScale.ToString(CultureInfo.InvariantCulture);
            txbOffset.Text = Offset.ToString(CultureInfo.InvariantCulture);
            txbUnit.Text = Unit;
            txbMin.Text = Min;
            txbMax.Text = Max;
            txbComment.Text = Comment;

            lblIdType.Visible = (Mode == 0);
            cmbIdType.Visible = (Mode == 0);

            if (ReadOnly)
            {
                foreach (Control ctrl in Controls)
                {
                    if (ctrl is TextBox)
                    {
                        ((TextBox)ctrl).ReadOnly = true;
                    }
                    else if (ctrl is ComboBox || ctrl is CheckBox)
                    {
                        ctrl.Enabled = false;
                    }
                }
                btnOK.Visible = false;
            }
        }

        /// <summary>
        /// Checks every field before anything is kept: start bit 0-63, bit size 1-64, a hex ID and
        /// numbers for scale and offset; min and max may also be empty. A failed check shows its
        /// message and leaves the dialog open with the properties unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int nStartBit, nBitSize;
            uint uID;
            double dScale, dOffset, d;
            string msg = null;
            if (!int.TryParse(txbStartBit.Text.Trim(), out nStartBit) || (nStartBit < 0) || (63 < nStartBit))
            {
                msg = Properties.Resources.MsgRange0To63;
            }
            else if (!int.TryParse(txbBitSize.Text.Trim(), out nBitSize) || (nBitSize < 1) || (64 < nBitSize))
            {
                msg = Properties.Resources.MsgRange1To64;
            }
            else if (!GFuncs.UInt32TryParseHex(txbID.Text.Trim(), out uID) ||
                     !GFuncs.TryParseDouble(txbScale.Text.Trim(), out dScale) ||
                     !GFuncs.TryParseDouble(txbOffset.Text.Trim(), out dOffset) ||
                     ((txbMin.Text.Trim() != "") && !GFuncs.TryParseDouble(txbMin.Text.Trim(), out d)) ||
                     ((txbMax.Text.Trim() != "") && !GFuncs.TryParseDouble(txbMax.Text.Trim(), out d)))
            {
                msg = Properties.Resources.MsgInvalidValue;
            }
            else
            {
                SigName = txbName.Text.Trim();
                IdType = cmbIdType.SelectedIndex;
                ID = uID;
                StartBit = nStartBit;
                BitSize = nBitSize;
                Signed = chkSigned.Checked;
                Endian = cmbEndian.SelectedIndex;
                BitScale = dScale;
                Offset = dOffset;
                Unit = txbUnit.Text.Trim();
                Min = txbMin.Text.Trim();
                Max = txbMax.Text.Trim();
                Comment = txbComment.Text.Trim();
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(msg, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Close serves both uses: a modal dialog returns Cancel, the details window just closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Shows and edits a project's CAN channel and LIN line settings in one dialog. The constructor
 * keeps the project and gathers each channel's controls into arrays indexed by channel, so that
 * Load and OK can walk the channels in a loop. Load copies the project's settings into the
 * controls, and Mode chooses which groups show. Only OK writes the controls back into the project.
 */
namespace CanLinePc
{
    using System;
    using System.Windows.Forms;

    public partial class frmComConfig : Form
    {
        #region Fields

        /// <summary>
        /// The project being edited
        /// </summary>
        private CanLineProj FPrj;

        /// <summary>
        /// Each array holds one control per channel, and slot i pairs with FPrj.CanConfig[i].
        /// </summary>
        private CheckBox[] FchkTerm = new CheckBox[CanLineCtrl.CAN_CHANNEL];
        private ComboBox[] FcmbMode = new ComboBox[CanLineCtrl.CAN_CHANNEL];
        private ComboBox[] FcmbBaudRate = new ComboBox[CanLineCtrl.CAN_CHANNEL];
        private ComboBox[] FcmbSampPoint = new ComboBox[CanLineCtrl.CAN_CHANNEL];

        #endregion

        #region Properties

        /// <summary>
        /// 0 shows the CAN1 and CAN2 settings, 1 the LIN settings. Set before the dialog shows.
        /// </summary>
        public int Mode { get; set; }

        #endregion

        #region Methods

        public frmComConfig(ref CanLineProj prj)
        {
            // InitializeComponent must run first, because it creates the controls that the arrays
            // then reference.
            this.InitializeComponent();
            this.FPrj = prj;
            this.FchkTerm[0] = this.chkTerm1;
            this.FchkTerm[1] = this.chkTerm2;
            this.FcmbMode[0] = this.cmbMode1;
            this.FcmbMode[1] = this.cmbMode2;
            this.FcmbBaudRate[0] = this.cmbBaudRate1;
            this.FcmbBaudRate[1] = this.cmbBaudRate2;
            this.FcmbSampPoint[0] = this.cmbSampPoint1;
            this.FcmbSampPoint[1] = this.cmbSampPoint2;
        }

        private void frmComConfig_Load(object sender, EventArgs e)
        {
            this.grpCan1.Visible = this.grpCan2.Visible = (this.Mode == 0);
            this.grpLin.Visible = (this.Mode != 0);
            // The LIN group alone needs a smaller dialog; the buttons follow the bottom right.
            if (this.Mode != 0) this.ClientSize = new System.Drawing.Size(224, 146);
            // The combo indexes follow the enum values, except the bus mode whose list is
            // Normal (index 0), Silent (index 1).
            for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
            {
                this.FchkTerm[i].Checked = this.FPrj.CanConfig[i].Terminator;
                // Only SILENT selects index 1; every other mode shows as Normal, index 0.
                this.FcmbMode[i].SelectedIndex = (this.FPrj.CanConfig[i].Mode == CAN_MODE.SILENT ? 1 : 0);
                this.FcmbBaudRate[i].SelectedIndex = (int)this.FPrj.CanConfig[i].BaudRate;
                this.FcmbSampPoint[i].SelectedIndex = (int)this.FPrj.CanConfig[i].SampPoint;
            }
            this.cmbLinRate.SelectedIndex = (int)this.FPrj.LinConfig.BaudRate;
            this.chkPullUp.Checked = this.FPrj.LinConfig.PullUpp;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
            {
                this.FPrj.CanConfig[i].Terminator = this.FchkTerm[i].Checked;
                // The reverse of Load: index 1 gives SILENT and anything else gives NORMAL, so a
                // mode other than these two comes back as NORMAL.
                this.FPrj.CanConfig[i].Mode = (this.FcmbMode[i].SelectedIndex == 1 ? CAN_MODE.SILENT : CAN_MODE.NORMAL);
                this.FPrj.CanConfig[i].BaudRate = (CAN_RATE)this.FcmbBaudRate[i].SelectedIndex;
                this.FPrj.CanConfig[i].SampPoint = (CAN_SP)this.FcmbSampPoint[i].SelectedIndex;
            }
            this.FPrj.LinConfig.BaudRate = (LIN_RATE)this.cmbLinRate.SelectedIndex;
            this.FPrj.LinConfig.PullUpp = this.chkPullUp.Checked;
            // The project is marked edited on every OK, even when no value changed.
            this.FPrj.Edited = true;
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}

/*
 * Main window of a CAN/LIN bus monitor: it opens a USB adapter through CanLineCtrl, programs
 * filters and bus settings from the CanLineProj project, and runs Execute on a worker thread. That
 * thread drains received messages into two stores: an append-only file of 18-byte records, and a
 * dictionary holding the latest message per ID. A 100 ms timer redraws the two message views from
 * those stores and updates bus status, and decoded signal values are exposed through
 * GetSignalValue by the index each graph series holds. Stop joins the worker, closes the adapter
 * and, when logging is on, replays the file buffer on a BackgroundWorker into a fixed-rate signal
 * CSV. Three lock objects separate the worker from the UI thread, and Application_Idle disables
 * project and configuration items while a worker thread exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

// ****************************************
namespace CanLinePc
{
    public class frmMain : Form
    {
        /// <summary>
        /// 0 means CAN and 1 means LIN. The value comes from the tsmCan check mark, not from
        /// FPrj.Mode; LoadProject sets that mark from FPrj.Mode, so the two agree after each
        /// LoadProject. It is the first index into LogInfo and GraphInfo throughout.
        /// </summary>
        public int Mode
        {
            get { return (tsmCan.Checked ? 0 : 1); }
        }
        /// <summary>
        /// Bytes per record in FFileStmMsg; record n starts at n * MSG_SIZE. Both writers in Execute
        /// and GetMsgBuf depend on this fixed size.
        /// </summary>
        public const int MSG_SIZE = 18;
        /// <summary>
        /// Cap on distinct CAN keys, both in FdicMsg and in the replay dictionary of
        /// backgroundWorker2_DoWork. Once the cap is reached, new CAN keys are dropped while
        /// existing keys keep being updated. The LIN branches add keys without this check.
        /// </summary>
        public const int DIC_MSG_MAX = 5000;
        /// <summary>
        /// Monospaced data font shared by both message views and their header cells; the Disposed
        /// handler registered in the constructor releases it.
        /// </summary>
        private readonly System.Drawing.Font FDataFont = new System.Drawing.Font("Consolas", 11, FontStyle.Regular);
        /// <summary>
        /// Header cell widths in pixels for CAN. Each entry pairs with the CAN_HEADER label at the
        /// same index, so the two arrays must keep the same length (12).
        /// </summary>
        private int[] CAN_WIDTH = new int[] { 98, 63, 75, 35, 25, 25, 25, 25, 25, 25, 25, 25 };
        private string[] CAN_HEADER = new string[] { "Time", "Type", "ID", "DLC", "D0", "D1", "D2", "D3", "D4", "D5", "D6", "D7" };
        /// <summary>
        /// LIN header widths and labels, 13 each: one more than CAN, for the Status column that
        /// GetMsgString appends to LIN rows.
        /// </summary>
        private int[] LIN_WIDTH = new int[] { 98, 58, 25, 33, 25, 25, 25, 25, 25, 25, 25, 25, 70 };
        private string[] LIN_HEADER = new string[] { "Time", "Type", "ID", "DLC", "D0", "D1", "D2", "D3", "D4", "D5", "D6", "D7", "Status" };

        /// <summary>
        /// One send window per bus kind, null whenever none is open. The FormClosed handlers reset
        /// these fields, so tsbSendWindow_Click can tell whether to create a window or activate the
        /// existing one.
        /// </summary>
        private frmCanSend FfrmCanSend;
        private frmLinSend FfrmLinSend;

        /// <summary>
        /// Progress dialog shared by both BackgroundWorker save jobs. It is created just before
        /// RunWorkerAsync and disposed in the matching RunWorkerCompleted. Menu, toolbar and
        /// message panes stay disabled in between, which keeps a second job from replacing it.
        /// </summary>
        private frmProgress FfrmProgress;
        private string[] ChName = { "CAN1", "CAN2", "LIN" };
        /// <summary>
        /// Major.minor.build of the executing assembly. frmMain_Load fills it in, and it is shown
        /// in the window title and passed to the About box.
        /// </summary>
        public string VERSION_STRING = "";

        /// <summary>
        /// Adapter handle. The send, system and firmware dialogs receive it by ref, so they all act
        /// on this same instance.
        /// </summary>
        public CanLineCtrl FClctr = new CanLineCtrl();
        /// <summary>
        /// Acquisition thread running Execute. It is non-null from Start until Stop joins it and
        /// clears it, and Application_Idle treats non-null as a run in progress.
        /// </summary>
        private System.Threading.Thread FThread;
        /// <summary>
        /// Set by the UI thread to end Execute's loop. Stop and FormClosed set it and then poll
        /// IsAlive every 10 ms; Execute clears it on entry.
        /// </summary>
        private bool FbAbortReq;

        /// <summary>
        /// Message buffer on disk beside the executable, truncated as the form is constructed
        /// (FileMode.Create). Execute appends records to it; view 1, the text save and the CSV
        /// replay read them back by position.
        /// </summary>
        private FileStream FFileStmMsg = new FileStream(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\MsgBuf.binary", FileMode.Create);
        /// <summary>
        /// FlockMsgBuf guards FFileStmMsg (content and Position), FlockDicMsg guards FdicMsg and
        /// FLastDicMsgCount, and FlockMonSignal guards MON_SIGNAL.Value.
        /// </summary>
        private Object FlockMsgBuf = new Object();
        private Object FlockDicMsg = new Object();
        private Object FlockMonSignal = new Object();
        /// <summary>
        /// Nesting guard for timer1_Tick. A tick that finds it above zero returns at once, and the
        /// finally block brings it back down even if a refresh throws.
        /// </summary>
        private int FnTimeIntr = 0;
        /// <summary>
        /// Latest message per key, used for view 2 and for signal decoding. A CAN key is the ID,
        /// plus 0x20000000 for extended IDs and 0x40000000 for the CAN2 types 243/244. A LIN key is
        /// the bare LIN ID.
        /// </summary>
        private Dictionary<uint, HCL_MSG> FdicMsg = new Dictionary<uint, HCL_MSG>();
        /// <summary>
        /// Dictionary count at the last sort in RefreshMsgView2; any change triggers a re-sort.
        /// btnClear2_Click resets it to 0 together with the dictionary.
        /// </summary>
        private int FLastDicMsgCount;
        /// <summary>
        /// Record count seen by the previous RefreshMsgView1. A change makes view 1 jump to the
        /// newest records, and timer1_Tick shows the value in lblMsgCnt.
        /// </summary>
        private int FLastMsgCount;

        // 計測情報
        private long SampRate = 100;    // ms
        /// <summary>
        /// One monitored signal. Sig and CH identify it, and Log puts it into the CSV. Execute
        /// writes Value under FlockMonSignal. LoadProject derives Mask and SignedBit from
        /// Sig.BitSize.
        /// </summary>
        public class MON_SIGNAL
        {
            public CanLineProj.SIGNAL_INFO Sig = new CanLineProj.SIGNAL_INFO();
            public int CH;
            public bool Log;
            public double Value;   // 表示用
            public UInt64 Mask;
            public UInt64 SignedBit;
        };
        /// <summary>
        /// Signals being decoded, rebuilt by LoadProject from the graph series first and then from
        /// the log signals, with one entry per (CH, name). Graph series store indexes into this
        /// list, so its order has to stay fixed until the next rebuild.
        /// </summary>
        private List<MON_SIGNAL> FlstMonSignal = new List<MON_SIGNAL>();

        // Graph
        private frmGraph[] FfrmGraph = new frmGraph[CanLineProj.MAX_GRAPH_NUM];
        /// <summary>
        /// FfrmGraph holds one child form per graph slot and is null for slots that are not
        /// displayed. FGraphView is 0 for graphs stacked top to bottom and 1 for side by side; it
        /// is persisted in SystemSetting and reapplied by LoadProject.
        /// </summary>
        private int FGraphView = 0;

        /// <summary>
        /// Tick counter and blink phase used by timer1_Tick for the error status labels.
        /// </summary>
        private int FlashCount = 0;
        private bool FlashOn = false;

        /// <summary>
        /// Per-channel arrays over the designer's CAN1/CAN2 status labels. The constructor fills
        /// them, so the label code can loop by channel index.
        /// </summary>
        private ToolStripStatusLabel[] sslCan = new ToolStripStatusLabel[CanLineCtrl.CAN_CHANNEL];
        private ToolStripStatusLabel[] sslCanStatus = new ToolStripStatusLabel[CanLineCtrl.CAN_CHANNEL];
        private ToolStripStatusLabel[] sslCanTerm = new ToolStripStatusLabel[CanLineCtrl.CAN_CHANNEL];
        private ToolStripStatusLabel[] sslCanRate = new ToolStripStatusLabel[CanLineCtrl.CAN_CHANNEL];
        private ToolStripStatusLabel[] sslCanMode = new ToolStripStatusLabel[CanLineCtrl.CAN_CHANNEL];
        private ToolStripStatusLabel[] sslCanFilter = new ToolStripStatusLabel[CanLineCtrl.CAN_CHANNEL];

        /// <summary>
        /// The loaded project. Dialogs receive it by ref and edit it in place; LoadProject then
        /// reapplies it to the window.
        /// </summary>
        private CanLineProj FPrj = new CanLineProj();
        /// <summary>
        /// Set when Execute starts. It names the CSV log and seeds the default file names for both
        /// message-log saves.
        /// </summary>
        private DateTime FTestStartTime = default(DateTime);

        /// <summary>
        /// Runs before frmMain_Load, which overwrites the message-window check marks set here with
        /// the saved settings.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // Frees the font and whatever bitmaps the two views showed last. Earlier bitmaps are
            // already disposed by the refresh methods as they replace them.
            this.Disposed += ((sender, e) =>
            {
                FDataFont.Dispose();
                if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
                if (pictureBox2.Image != null) pictureBox2.Image.Dispose();
            });

            // Index 0 is CAN1 and index 1 is CAN2, in every per-channel array here.
            sslCan[0] = sslCan1;
            sslCanStatus[0] = sslCan1Status;
            sslCanTerm[0] = sslCan1Term;
            sslCanRate[0] = sslCan1Rate;
            sslCanMode[0] = sslCan1Mode;
            sslCanFilter[0] = sslCan1Filter;
            sslCan[1] = sslCan2;
            sslCanStatus[1] = sslCan2Status;
            sslCanTerm[1] = sslCan2Term;
            sslCanRate[1] = sslCan2Rate;
            sslCanMode[1] = sslCan2Mode;
            sslCanFilter[1] = sslCan2Filter;

            tsmCan.Checked = true;
            mnuMsgWindow1.Checked = true;
            mnuMsgWindow2.Checked = true;
        }

        #region イベント処理
        /// <summary>
        /// Startup order: version string, window size, settings, message windows, scroll bars,
        /// project, then the timer and the Idle hook. When no settings file exists, the defaults
        /// come from Properties.Settings. The project is loaded before the timer starts, so the
        /// first refresh already sees the right mode.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Version情報
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Version ver = myAssembly.GetName().Version;
            VERSION_STRING = String.Format("{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);

            // 画面
            this.Height = 720;
            this.Width = 1295;

            // システム情報
            if (SystemSetting.FileExists())
            {
            }
            else
            {
                SystemSetting.SysData.ProjectFile = CanLinePc.Properties.Settings.Default.ProjectFile;
                SystemSetting.SysData.MsgWindow1 = CanLinePc.Properties.Settings.Default.MsgWindow1;
                SystemSetting.SysData.MsgWindow2 = CanLinePc.Properties.Settings.Default.MsgWindow2;
                SystemSetting.SysData.GraphView = CanLinePc.Properties.Settings.Default.GraphView;
                SystemSetting.SysData.MainWinMax = CanLinePc.Properties.Settings.Default.MainWinMax;
            }
            FGraphView = SystemSetting.SysData.GraphView;

            mnuMsgWindow1.Checked = SystemSetting.SysData.MsgWindow1;
            mnuMsgWindow2.Checked = SystemSetting.SysData.MsgWindow2;
            MsgWindowVisible();

            if (SystemSetting.SysData.MainWinMax == true)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // SplitContainer
            splitContainer1.SplitterDistance = (int)(pnlMsgWindow.Height * 0.5);

            vScrollBar1.Visible = false;
            vScrollBar1.Minimum = 0;
            vScrollBar1.Maximum = 0;
            vScrollBar1.Value = 0;
            // With LargeChange 1, Maximum itself is reachable as Value. RefreshMsgView1 relies on
            // this: it sets Maximum to records minus visible rows and jumps to the last page by
            // assigning Maximum.
            vScrollBar1.SmallChange = 1;
            vScrollBar1.LargeChange = 1;
            vScrollBar2.Visible = false;
            vScrollBar2.Minimum = 0;
            vScrollBar2.Maximum = 0;
            vScrollBar2.Value = 0;
            vScrollBar2.SmallChange = 1;
            vScrollBar2.LargeChange = 1;

            // A path given as the first command-line argument takes priority over the project
            // remembered in the settings. GetCommandLineArgs puts the executable path at index 0,
            // so a file argument needs at least two entries.
            String[] cmd = System.Environment.GetCommandLineArgs();
            if (2 <= cmd.Length)
            {
                // プロジェクトファイルが関連付けられて実行された場合
                LoadProjectFile(cmd[1]);
            }
            else if (File.Exists(SystemSetting.SysData.ProjectFile) == true)
            {
                // プロジェクトファイルあり
                LoadProjectFile(SystemSetting.SysData.ProjectFile);
            }

            // An empty FileName means neither load succeeded. PerformClick runs
            // mnuNewProject_Click, which clears FPrj and calls LoadProject, so the status labels
            // and signal list are filled from a blank project.
            if (FPrj.FileName == "")
            {
                // プロジェクトファイルが無い場合は、そのまま実行するとエラーになる
                mnuNewProject.PerformClick();
            }

            // 画面更新タイマ
            timer1.Interval = 100;
            timer1.Enabled = true;

            // Idle イベント登録
            Application.Idle += new EventHandler(Application_Idle);
        }

        /// <summary>
        /// Asks before closing during a run, with No as the default button. It then closes the send
        /// windows and offers to save an edited project: Yes saves, No closes without saving, and
        /// Cancel keeps the form open.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((FThread != null) && (FThread.IsAlive == true))
            {
                if (DialogResult.Yes != MessageBox.Show(CanLinePc.Properties.Resources.MsgConfirmExitWhileRunning, CanLinePc.Properties.Resources.MsgConfirm
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    e.Cancel = true;
                    return;
                }
            }
            if (FfrmCanSend != null)
            {
                FfrmCanSend.Close();
            }
            if (FfrmLinSend != null)
            {
                FfrmLinSend.Close();
            }
            if (FPrj.Edited == true)
            {
                DialogResult ret = MessageBox.Show(CanLinePc.Properties.Resources.MsgConfirmSaveProject, CanLinePc.Properties.Resources.MsgConfirm,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (ret == DialogResult.Yes)
                {
                    mnuSaveProject_Click(sender, e);
                }
                else if (ret == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Graphs are closed first. The worker thread is then stopped and joined before the adapter
        /// is closed, so Execute is no longer calling FClctr when clClose runs. Settings are saved
        /// last, and the message buffer is emptied under its lock.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            /* 子ウィンドウ閉じる */
            for (int i = 0; i < CanLineProj.MAX_GRAPH_NUM; i++)
            {
                if (FfrmGraph[i] != null)
                {
                    FfrmGraph[i].Close();
                    FfrmGraph[i].Dispose();
                    FfrmGraph[i] = null;
                }
            }
            if ((FThread != null) && (FThread.IsAlive == true))
            {
                FbAbortReq = true;
                while (FThread.IsAlive == true)
                {
                    Thread.Sleep(10);
                }
            }

            if (FClctr.IsAlive == true) FClctr.clClose();

            // システム情報保存
            SystemSetting.SysData.ProjectFile = FPrj.FileName;
            SystemSetting.SysData.MsgWindow1 = mnuMsgWindow1.Checked;
            SystemSetting.SysData.MsgWindow2 = mnuMsgWindow2.Checked;
            SystemSetting.SysData.GraphView = FGraphView;
            SystemSetting.SysData.MainWinMax = (this.WindowState == FormWindowState.Maximized);
            SystemSetting.SaveToFile();

            lock (FlockMsgBuf)
            {
                FFileStmMsg.SetLength(0);
            }

            // タイマー終了
            timer1.Enabled = false;

            // Idle イベント解除
            Application.Idle -= new EventHandler(Application_Idle);
        }

        // 画面更新用
        private void Application_Idle(object sender, EventArgs e)
        {
            // CAN、LIN共通
            if (FThread == null)
            {
                // Runs whenever the UI message queue goes idle, so controls follow FThread without
                // explicit calls from Start or Stop. With no thread, project, configuration and
                // firmware items are enabled. The else branch disables them during a run, which
                // stops the menu and toolbar paths to LoadProject from rebuilding FlstMonSignal
                // while Execute reads it.
                tsbMode.Enabled = true;
                tsbStart.Enabled = true;
                tsbStop.Enabled = false;

                mnuNewProject.Enabled = mnuOpenProject.Enabled = mnuSaveProject.Enabled = mnuSaveProjectAs.Enabled = true;
                mnuSystem.Enabled = mnuComConfig.Enabled = tsbComConfig.Enabled = mnuFilterConfig.Enabled = tsbFilterConfig.Enabled = mnuSignalConfig.Enabled = tsbSignalConfig.Enabled
                    = mnuGraphConfig.Enabled = tsbGraphConfig.Enabled = true;
                mnuFirmUpdate.Enabled = true;
                // Length and Count are read here without the locks; this branch runs only while no
                // acquisition thread exists.
                btnSave1.Enabled = (0 < FFileStmMsg.Length ? true : false);
                btnSave2.Enabled = (0 < FdicMsg.Count ? true : false);
            }
            else
            {
                tsbMode.Enabled = false;
                tsbStart.Enabled = false;
                tsbStop.Enabled = true;

                mnuNewProject.Enabled = mnuOpenProject.Enabled = mnuSaveProject.Enabled = mnuSaveProjectAs.Enabled = false;
                mnuSystem.Enabled = mnuComConfig.Enabled = tsbComConfig.Enabled = mnuFilterConfig.Enabled = tsbFilterConfig.Enabled = mnuSignalConfig.Enabled = tsbSignalConfig.Enabled
                    = mnuGraphConfig.Enabled = tsbGraphConfig.Enabled = false;
                mnuFirmUpdate.Enabled = false;
                btnSave1.Enabled = false;
                btnSave2.Enabled = false;
            }

            // CAN mode shows both channels' labels and the filter items; LIN mode hides them and
            // shows the LIN labels instead.
            if (tsmCan.Checked == true)
            {
                tsbMode.Text = "CAN Mode";
                mnuFilterConfig.Visible = tsbFilterConfig.Visible = true;
                for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
                {
                    sslCanFilter[i].Visible = sslCan[i].Visible = sslCanStatus[i].Visible = sslCanTerm[i].Visible = sslCanRate[i].Visible
                        = sslCanMode[i].Visible = true;
                }
                sslLin.Visible = sslLinStatus.Visible = sslLinPullUp.Visible = sslLinRate.Visible = false;
            }
            else
            {
                tsbMode.Text = "LIN Mode";
                mnuFilterConfig.Visible = tsbFilterConfig.Visible = false;
                for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
                {
                    sslCanFilter[i].Visible = sslCan[i].Visible = sslCanStatus[i].Visible = sslCanTerm[i].Visible = sslCanRate[i].Visible
                        = sslCanMode[i].Visible = false;
                }
                sslLin.Visible = sslLinStatus.Visible = sslLinPullUp.Visible = sslLinRate.Visible = true;
            }

            // Title format: product name, version, then the project path or New Project, with a
            // trailing * when edited, plus the product ID when PidOpen is set.
            string sCap = "";
            if (FPrj.FileName != "")
            {
                sCap = Application.ProductName + " Version" + VERSION_STRING + " - [" + FPrj.FileName + (FPrj.Edited ? "*" : "") + "]";
            }
            else
            {
                sCap = Application.ProductName + " Version" + VERSION_STRING + " - [New Project" + (FPrj.Edited ? "*" : "") + "]";
            }
            if (SystemSetting.SysData.PidOpen == true)
            {
                sCap = sCap + " - " + CanLinePc.Properties.Resources.ProductIdLabel + SystemSetting.SysData.ProductID;
            }
            this.Text = sCap;
        }
        #endregion

        #region ファイルメニュー
        /// <summary>
        /// This prompt has no Cancel choice. After the optional save, FPrj is always cleared and
        /// reapplied.
        /// </summary>
        private void mnuNewProject_Click(object sender, EventArgs e)
        {
            if (FPrj.Edited == true)
            {
                DialogResult ret = MessageBox.Show(CanLinePc.Properties.Resources.MsgConfirmSaveProject, CanLinePc.Properties.Resources.MsgConfirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (ret == DialogResult.Yes)
                {
                    mnuSaveProject_Click(sender, e);
                }
            }
            FPrj.Clear();
            LoadProject();
        }

        /// <summary>
        /// The save prompt comes only after a file has been chosen, so cancelling the file dialog
        /// leaves the current project as it is.
        /// </summary>
        private void mnuOpenProject_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = String.Format("CanLine-1 Project File(*{0})|*{0}", CanLineProj.EXTENSION);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (FPrj.Edited == true)
                {
                    DialogResult ret = MessageBox.Show(CanLinePc.Properties.Resources.MsgConfirmSaveProject, CanLinePc.Properties.Resources.MsgConfirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (ret == DialogResult.Yes)
                    {
                        mnuSaveProject_Click(sender, e);
                    }
                }

                LoadProjectFile(ofd.FileName);
            }
        }

        /// <summary>
        /// On a failed load nothing else here runs. On success the project is applied, both views
        /// are cleared, and then Edited is reset.
        /// </summary>
        private void LoadProjectFile(string sFile)
        {
            if (FPrj.LoadFromFile(sFile) == true)
            {
                // プロジェクトファイル読込
                LoadProject();
                btnClear_Click(btnClear1, EventArgs.Empty);
                btnClear2_Click(btnClear2, EventArgs.Empty);
                // Reset last, after LoadProject and the clears, so a freshly loaded project shows
                // no * in the title.
                FPrj.Edited = false;
            }
        }

        /// <summary>
        /// Saves in place only while the current path still exists on disk. A new project, or one
        /// whose file was removed, goes through Save As instead.
        /// </summary>
        private void mnuSaveProject_Click(object sender, EventArgs e)
        {
            if ((FPrj.FileName != "") && (File.Exists(FPrj.FileName) == true))
            {
                // 現在のファイルに保存
                FPrj.SaveToFile(FPrj.FileName);
            }
            else
            {
                mnuSaveProjectAs_Click(sender, e);
            }
        }

        /// <summary>
        /// The dialog starts with the current path. Cancelling it leaves FPrj unsaved, and Edited
        /// unchanged here.
        /// </summary>
        private void mnuSaveProjectAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = String.Format("CanLine-1 Project Files|*{0}", CanLineProj.EXTENSION);
            sfd.FileName = FPrj.FileName;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FPrj.SaveToFile(sfd.FileName);
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 設定メニュー
        /// <summary>
        /// Changes reach disk only on OK, and only PidOpen, ProductID and Language are copied back.
        /// </summary>
        private void mnuSystem_Click(object sender, EventArgs e)
        {
            frmSystem frm = new frmSystem(ref FClctr);
            frm.PidOpen = SystemSetting.SysData.PidOpen;
            frm.ProductID = SystemSetting.SysData.ProductID;
            frm.Language = SystemSetting.SysData.Language;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                SystemSetting.SysData.PidOpen = frm.PidOpen;
                SystemSetting.SysData.ProductID = frm.ProductID;
                SystemSetting.SysData.Language = frm.Language;
                SystemSetting.SaveToFile();
            }
        }

        /// <summary>
        /// The configuration dialogs edit FPrj through the ref argument. OK reruns LoadProject,
        /// which rebuilds the labels, the signal list and the graph windows from the edited
        /// project.
        /// </summary>
        private void tsbComConfig_Click(object sender, EventArgs e)
        {
            frmComConfig frm = new frmComConfig(ref FPrj);
            frm.Mode = Mode;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadProject();
            }
        }

        private void tsbFilterConfig_Click(object sender, EventArgs e)
        {
            frmCanFilter frm = new frmCanFilter(ref FPrj);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadProject();
            }
        }

        private void tsbSignalConfig_Click(object sender, EventArgs e)
        {
            frmSignalConfig frm = new frmSignalConfig(ref FPrj);
            frm.Mode = Mode;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadProject();
            }
        }

        private void tsbGraphConfig_Click(object sender, EventArgs e)
        {
            GraphConfig();
        }

        /// <summary>
        /// Public entry point that opens the graph configuration dialog on tab no;
        /// tsbGraphConfig_Click opens tab 0. OK triggers LoadProject like the other configuration
        /// dialogs.
        /// </summary>
        public void GraphConfig(int no = 0)
        {
            frmGraphConfig frm = new frmGraphConfig(ref FPrj);
            frm.Mode = Mode;
            frm.TabNo = no;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadProject();
            }
        }
        #endregion

        #region ウィンドウメニュー
        private void mnuMsgWindow1_Click(object sender, EventArgs e)
        {
            mnuMsgWindow1.Checked = !mnuMsgWindow1.Checked;
            MsgWindowVisible();
        }

        private void mnuMsgWindow2_Click(object sender, EventArgs e)
        {
            mnuMsgWindow2.Checked = !mnuMsgWindow2.Checked;
            MsgWindowVisible();
        }

        /// <summary>
        /// Collapses each split panel whose menu item is unchecked, and hides the whole message
        /// panel when neither item is checked.
        /// </summary>
        private void MsgWindowVisible()
        {
            splitContainer1.Panel1Collapsed = !mnuMsgWindow1.Checked;
            splitContainer1.Panel2Collapsed = !mnuMsgWindow2.Checked;
            pnlMsgWindow.Visible = (mnuMsgWindow1.Checked | mnuMsgWindow2.Checked);
        }

        /// <summary>
        /// The mode is read from the tsmCan/tsmLin check marks. The first click creates and shows
        /// the send window as an MDI child at the origin; later clicks only activate the open one.
        /// </summary>
        private void tsbSendWindow_Click(object sender, EventArgs e)
        {
            if (tsmCan.Checked == true)
            {
                if (FfrmCanSend == null)
                {
                    FfrmCanSend = new frmCanSend(ref FClctr, ref FPrj, this);
                    FfrmCanSend.FormClosed += new FormClosedEventHandler(frmCanSend_FormClosed);
                    FfrmCanSend.MdiParent = this;
                    FfrmCanSend.Left = 0;
                    FfrmCanSend.Top = 0;
                    FfrmCanSend.Show();
                }
                else
                {
                    FfrmCanSend.Activate();
                }
            }
            else if (tsmLin.Checked == true)
            {
                if (FfrmLinSend == null)
                {
                    FfrmLinSend = new frmLinSend(ref FClctr, ref FPrj, this);
                    FfrmLinSend.FormClosed += new FormClosedEventHandler(frmLinSend_FormClosed);
                    FfrmLinSend.MdiParent = this;
                    FfrmLinSend.Left = 0;
                    FfrmLinSend.Top = 0;
                    FfrmLinSend.Show();
                }
                else
                {
                    FfrmLinSend.Activate();
                }
            }
        }

        /// <summary>
        /// Unhooks, disposes and forgets the window, so the next tsbSendWindow_Click builds a new
        /// one. The Close calls in LoadProject and FormClosing also end up here.
        /// </summary>
        private void frmCanSend_FormClosed(object sender, FormClosedEventArgs e)
        {
            FfrmCanSend.FormClosed -= new FormClosedEventHandler(frmCanSend_FormClosed);
            FfrmCanSend.Dispose();
            FfrmCanSend = null;
        }

        private void frmLinSend_FormClosed(object sender, FormClosedEventArgs e)
        {
            FfrmLinSend.FormClosed -= new FormClosedEventHandler(frmLinSend_FormClosed);
            FfrmLinSend.Dispose();
            FfrmLinSend = null;
        }

        /// <summary>
        /// Stacks the displayed graphs top to bottom, each client height / count tall; for example
        /// 600 px and 3 graphs give 200 px at tops 0, 200 and 400. Integer division leaves any
        /// remainder blank at the bottom. FfrmGraph[i] is used for every set Display flag, which
        /// matches the forms LoadProject created as long as GraphInfo has not changed since then.
        /// </summary>
        private void tsbGraphHorizon_Click(object sender, EventArgs e)
        {
            int nDispTotal = FPrj.GetGraphTotal(Mode);
            if (0 < nDispTotal)
            {
                MdiClient MDIClient = GFuncs.GetMdiClient(this);
                int nTop = 0;
                int nHeight = MDIClient.ClientRectangle.Height / nDispTotal;
                for (int i = 0; i < CanLineProj.MAX_GRAPH_NUM; i++)
                {
                    if (FPrj.GraphInfo[Mode, i].Display == true)
                    {
                        FfrmGraph[i].WindowState = FormWindowState.Normal;
                        FfrmGraph[i].Top = nTop;
                        FfrmGraph[i].Left = 0;
                        FfrmGraph[i].Width = MDIClient.ClientRectangle.Width;
                        FfrmGraph[i].Height = nHeight;

                        nTop = nTop + nHeight;
                    }
                }
            }
            // Stored even when no graph is displayed, so the next LoadProject applies this layout.
            FGraphView = 0;
        }

        /// <summary>
        /// Same split across the width instead; for example 1000 px and 3 graphs give width 333 at
        /// left 0, 333 and 666.
        /// </summary>
        private void tsbGraphVertical_Click(object sender, EventArgs e)
        {
            int nDispTotal = FPrj.GetGraphTotal(Mode);
            if (0 < nDispTotal)
            {
                MdiClient MDIClient = GFuncs.GetMdiClient(this);
                int nLeft = 0;
                int nWidth = MDIClient.ClientRectangle.Width / nDispTotal;
                for (int i = 0; i < CanLineProj.MAX_GRAPH_NUM; i++)
                {
                    if (FPrj.GraphInfo[Mode, i].Display == true)
                    {
                        FfrmGraph[i].WindowState = FormWindowState.Normal;
                        FfrmGraph[i].Top = 0;
                        FfrmGraph[i].Left = nLeft;
                        FfrmGraph[i].Width = nWidth;
                        FfrmGraph[i].Height = MDIClient.ClientRectangle.Height;

                        nLeft = nLeft + nWidth;
                    }
                }
            }
            FGraphView = 1;
        }
        #endregion

        #region ヘルプメニュー
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.Version = VERSION_STRING;
            frm.ShowDialog();
        }

        /// <summary>
        /// The menu item is disabled while a run is active, so this dialog never uses the adapter
        /// at the same time as Execute.
        /// </summary>
        private void mnuFirmUpdate_Click(object sender, EventArgs e)
        {
            frmFirmUpdate frm = new frmFirmUpdate(ref FClctr);
            frm.ShowDialog();
        }
        #endregion

        #region Projectファイル
        /// <summary>
        /// Reapplies FPrj to the window: closes the send windows, sets the mode check marks,
        /// refreshes the CAN/LIN status labels, rebuilds FlstMonSignal and the graph forms, then
        /// precomputes each signal's decoding fields. The check marks are set first because Mode
        /// reads tsmCan, and Mode indexes LogInfo and GraphInfo below.
        /// </summary>
        private void LoadProject()
        {
            if (FfrmLinSend != null)
            {
                FfrmLinSend.Close();
            }
            if (FfrmCanSend != null)
            {
                FfrmCanSend.Close();
            }

            if (FPrj.Mode == 0)
            {
                tsmCan.Checked = true;
                tsmLin.Checked = false;
            }
            else
            {
                tsmCan.Checked = false;
                tsmLin.Checked = true;
            }

            // A baud rate outside the four listed values leaves that label's previous text in
            // place.
            for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
            {
                sslCanTerm[i].Text = (FPrj.CanConfig[i].Terminator == true ? "Term On" : "Term Off");
                if (FPrj.CanConfig[i].BaudRate == CAN_RATE._125K)
                {
                    sslCanRate[i].Text = "125kbps";
                }
                else if (FPrj.CanConfig[i].BaudRate == CAN_RATE._250K)
                {
                    sslCanRate[i].Text = "250kbps";
                }
                else if (FPrj.CanConfig[i].BaudRate == CAN_RATE._500K)
                {
                    sslCanRate[i].Text = "500kbps";
                }
                else if (FPrj.CanConfig[i].BaudRate == CAN_RATE._1000K)
                {
                    sslCanRate[i].Text = "1000kbps";
                }
                sslCanMode[i].Text = (FPrj.CanConfig[i].Mode == CAN_MODE.SILENT ? "Silent" : "Normal");
            }
            sslLinPullUp.Text = (FPrj.LinConfig.PullUpp == true ? "PullUp On" : "PullUp Off");
            if (FPrj.LinConfig.BaudRate == LIN_RATE._2400)
            {
                sslLinRate.Text = "2400bps";
            }
            else if (FPrj.LinConfig.BaudRate == LIN_RATE._4800)
            {
                sslLinRate.Text = "4800bps";
            }
            else if (FPrj.LinConfig.BaudRate == LIN_RATE._9600)
            {
                sslLinRate.Text = "9600bps";
            }
            else if (FPrj.LinConfig.BaudRate == LIN_RATE._19200)
            {
                sslLinRate.Text = "19200bps";
            }

            // A channel shows Filter On when any of its FILTER_NUM entries is enabled, whether or
            // not its IDs parse. tsbStart_Click later skips entries whose IDs do not parse.
            for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
            {
                Boolean bEnable = false;
                for (int j = 0; j < CanLineProj.FILTER_NUM; j++)
                {
                    if (FPrj.FilterInfo[i, j].Enable == true)
                    {
                        bEnable = true;
                        break;
                    }
                }
                sslCanFilter[i].Text = (bEnable == true ? "Filter On" : "Filter Off");
            }

            sslLOG.Text = (FPrj.LogInfo[Mode].Log == true ? "Log On" : "Log Off");

            // 計測信号リスト更新
            FlstMonSignal.Clear();

            // グラフ削除
            for (int i = 0; i < CanLineProj.MAX_GRAPH_NUM; i++)
            {
                // Existing graph forms are closed and disposed, never reused; every displayed slot
                // gets a new form below.
                if (FfrmGraph[i] != null)
                {
                    FfrmGraph[i].Close();
                    FfrmGraph[i].Dispose();
                    FfrmGraph[i] = null;
                }
            }

            // Nothing is created when no graph is marked Display, and the layout step is skipped
            // as well.
            int nDispTotal = FPrj.GetGraphTotal(Mode);
            if (0 < nDispTotal)
            {
                for (int i = 0; i < CanLineProj.MAX_GRAPH_NUM; i++)
                {
                    if (FPrj.GraphInfo[Mode, i].Display == true)
                    {
                        // Axis settings are copied from GraphInfo[Mode, i] into the new form
                        // before Show.
                        FfrmGraph[i] = new frmGraph();
                        FfrmGraph[i].Num = i;
                        FfrmGraph[i].MdiParent = this;
                        FfrmGraph[i].Top = 0;
                        FfrmGraph[i].Left = 0;

                        FfrmGraph[i].X_Rate = FPrj.GraphInfo[Mode, i].X_Rate;
                        FfrmGraph[i].X_Tick = FPrj.GraphInfo[Mode, i].X_Tick;
                        FfrmGraph[i].X_Num = FPrj.GraphInfo[Mode, i].X_Num;

                        FfrmGraph[i].Y_Min = FPrj.GraphInfo[Mode, i].Y_Min;
                        FfrmGraph[i].Y_Max = FPrj.GraphInfo[Mode, i].Y_Max;
                        FfrmGraph[i].Y_Tick = FPrj.GraphInfo[Mode, i].Y_Tick;

                        FfrmGraph[i].Series.Clear();
                        foreach (CanLineProj.GRAPH_SIGNAL gsig in FPrj.GraphInfo[Mode, i].Signal)
                        {
                            CanLineProj.SIGNAL_INFO sigInfo = new CanLineProj.SIGNAL_INFO();
                            // A graph signal whose name is not found on its channel gets neither a
                            // series nor a monitor entry.
                            if (GetSignalInfo(gsig.CH, gsig.Name, ref sigInfo) == true)
                            {
                                // A signal plotted in several graphs shares one FlstMonSignal
                                // entry. The series Index points at the existing entry, or at the
                                // one just appended, at Count - 1.
                                int idx = FindMonSignal(gsig.CH, gsig.Name);
                                if (idx == -1)
                                {
                                    MON_SIGNAL monsig = new MON_SIGNAL();
                                    monsig.Sig = sigInfo;
                                    monsig.CH = gsig.CH;
                                    monsig.Log = false;
                                    FlstMonSignal.Add(monsig);
                                }

                                frmGraph.SERIES_INFO series = new frmGraph.SERIES_INFO();
                                series.CH = gsig.CH;
                                series.Name = gsig.Name;
                                series.Color = gsig.Color;
                                series.Unit = sigInfo.Unit;
                                series.Index = (idx == -1 ? FlstMonSignal.Count - 1 : idx);
                                FfrmGraph[i].Series.Add(series);
                            }
                        }
                        FfrmGraph[i].Show();
                    }
                }

                // PerformClick applies the remembered layout through the same handlers as the
                // toolbar buttons.
                if (FGraphView == 0)
                {
                    tsbGraphHorizon.PerformClick();
                }
                else
                {
                    tsbGraphVertical.PerformClick();
                }
            }

            // A log signal already present from a graph is only flagged; any other is appended
            // with Log = true. The CSV columns follow FlstMonSignal order, so signals that are
            // also graphed come first in the log.
            foreach (CanLineProj.LOG_SIGNAL lsig in FPrj.LogInfo[Mode].Signal)
            {
                int idx = FindMonSignal(lsig.CH, lsig.Name);
                if (0 <= idx)
                {
                    FlstMonSignal[idx].Log = true;
                }
                else
                {
                    CanLineProj.SIGNAL_INFO sigInfo = new CanLineProj.SIGNAL_INFO();
                    if (GetSignalInfo(lsig.CH, lsig.Name, ref sigInfo) == true)
                    {
                        MON_SIGNAL monsig = new MON_SIGNAL();
                        monsig.Sig = sigInfo;
                        monsig.CH = lsig.CH;
                        monsig.Log = true;
                        FlstMonSignal.Add(monsig);
                    }
                }
            }

            foreach (MON_SIGNAL monsig in FlstMonSignal)
            {
                // Mask keeps the low BitSize bits and SignedBit is its top bit; for example
                // BitSize 12 gives Mask 0xFFF and SignedBit 0x800. 64 is special-cased because C#
                // takes a long shift count modulo 64, so 1L << 64 would equal 1.
                monsig.Mask = (UInt64)(monsig.Sig.BitSize == 64 ? -1L : ((1L << monsig.Sig.BitSize) - 1L));
                monsig.SignedBit = (UInt64)(monsig.Sig.BitSize == 64 ? Int64.MinValue : (1L << (monsig.Sig.BitSize - 1)));
                if (monsig.Sig.Endian == 0)
                {
                    // For Endian 0, GetPhyValue reverses the bytes before shifting, so on a
                    // little-endian machine byte 0 lands in the top 8 bits, and BigShift counts
                    // down from bit 64 to the field's lowest bit. For example, StartBit 7 with
                    // BitSize 8 gives 64 - 0 - 0 - 8 = 56, which selects byte 0. StartBit 15 with
                    // BitSize 16 gives 64 - 8 - 0 - 16 = 40, which puts byte 1 as the high byte
                    // and byte 2 as the low byte.
                    monsig.Sig.BigShift = 64 - (monsig.Sig.StartBit / 8) * 8 - (7 - (monsig.Sig.StartBit % 8)) - monsig.Sig.BitSize;
                }

                double val = 0;
                // A Min or Max string that does not parse is blanked, so GetPhyValue skips that
                // clamp. Parsed values are cached in dbMin/dbMax.
                if (GFuncs.TryParseDouble(monsig.Sig.Min, out val) == true)
                {
                    monsig.Sig.dbMin = val;
                }
                else
                {
                    monsig.Sig.Min = "";
                }
                if (GFuncs.TryParseDouble(monsig.Sig.Max, out val) == true)
                {
                    monsig.Sig.dbMax = val;
                }
                else
                {
                    monsig.Sig.Max = "";
                }
            }
        }

        /// <summary>
        /// Linear search by channel and signal name; returns -1 when absent.
        /// </summary>
        private int FindMonSignal(int CH, string Name)
        {
            for (int i = 0; i < FlstMonSignal.Count; i++)
            {
                if ((FlstMonSignal[i].CH == CH) && (FlstMonSignal[i].Sig.Name == Name))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the first signal with this name on channel CH in FPrj.Signals. On false, sigInfo
        /// keeps whatever was passed in.
        /// </summary>
        private bool GetSignalInfo(int CH, string Name, ref CanLineProj.SIGNAL_INFO sigInfo)
        {
            foreach (CanLineProj.SIGNAL_INFO sig in FPrj.Signals[CH])
            {
                if (sig.Name == Name)
                {
                    sigInfo = sig;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 計測制御
        /// <summary>
        /// Acquisition thread. It drains the adapter's queue, keeps the latest message per key in
        /// FdicMsg, appends every CAN and LIN record to FFileStmMsg, and refreshes the signal
        /// values. Types 240/241/243/244 are CAN and 246/247 are LIN. Any other type is neither
        /// stored nor recorded.
        /// </summary>
        private void Execute()
        {
            // A leftover abort request is cleared so the loop runs, and the buffer is emptied so
            // each run starts with no records.
            FbAbortReq = false;
            FFileStmMsg.SetLength(0);

            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Restart();
            FTestStartTime = DateTime.Now;

            while (FbAbortReq == false)
            {
                // Takes everything queued at this moment in one call; messages arriving meanwhile
                // wait for the next pass.
                if (0 < FClctr.MsgCount)
                {
                    List<HCL_MSG> tmpMsg = new List<HCL_MSG>();
                    FClctr.clGetMessage(ref tmpMsg, FClctr.MsgCount);
                    foreach (HCL_MSG msg in tmpMsg)
                    {
                        if ((msg.Type == 240) || (msg.Type == 241) || (msg.Type == 243)
                        || (msg.Type == 244))
                        {
                            // Key examples: standard ID 0x123 on CAN2 becomes 0x40000123, and
                            // extended ID 0x123 on CAN1 becomes 0x20000123. Extended IDs fit in 29
                            // bits, so both flags sit above any ID. RX and TX of the same ID on
                            // the same channel share one key.
                            uint key = msg.CanMsg.Id;
                            if (msg.CanMsg.ExtId == true) key = key | 0x20000000;
                            if ((msg.Type == 243) | (msg.Type == 244))
                            {
                                key = key | 0x40000000;
                            }
                            lock (FlockDicMsg)
                            {
                                if (FdicMsg.ContainsKey(key) == true)
                                {
                                    FdicMsg[key] = msg;
                                }
                                else
                                {
                                    // An existing key is always refreshed; a new key is dropped
                                    // once DIC_MSG_MAX keys exist.
                                    if (FdicMsg.Count < DIC_MSG_MAX)
                                    {
                                        FdicMsg.Add(key, msg);
                                    }
                                }
                            }

                            // メッセージバッファに保存
                            Byte[] WrBuf = new byte[MSG_SIZE];
                            // CAN record layout: type at 0, timestamp at 1, ID at 5, DLC at 9 with
                            // bit 7 set for extended IDs, data at 10. GetMsgBuf reads the same
                            // layout.
                            WrBuf[0] = msg.Type;
                            GFuncs.UInt32ToByte(msg.TimeStamp, WrBuf, 1);
                            GFuncs.UInt32ToByte(msg.CanMsg.Id, WrBuf, 5);
                            WrBuf[9] = msg.CanMsg.Dlc;
                            if (msg.CanMsg.ExtId == true)
                            {
                                WrBuf[9] = (Byte)(WrBuf[9] | 0x80);
                            }
                            Array.Copy(msg.CanMsg.Data, 0, WrBuf, 10, 8);
                            // FlockMsgBuf guards both the stream's content and its Position.
                            // RefreshMsgView1 moves Position and puts it back under this same
                            // lock, so this write still lands at the end of the buffer.
                            lock (FlockMsgBuf)
                            {
                                FFileStmMsg.Write(WrBuf, 0, MSG_SIZE);
                            }
                        }
                        else if ((msg.Type == 246) || (msg.Type == 247))
                        {
                            lock (FlockDicMsg)
                            {
                                if (FdicMsg.ContainsKey(msg.LinMsg.Id) == true)
                                {
                                    FdicMsg[msg.LinMsg.Id] = msg;
                                }
                                else
                                {
                                    FdicMsg.Add(msg.LinMsg.Id, msg);
                                }
                            }

                            // メッセージバッファに保存
                            Byte[] WrBuf = new byte[MSG_SIZE];
                            // LIN record layout: ID at 5, DLC at 6, data at 7, status at 15; bytes
                            // 16 and 17 stay zero.
                            WrBuf[0] = msg.Type;
                            GFuncs.UInt32ToByte(msg.TimeStamp, WrBuf, 1);
                            WrBuf[5] = msg.LinMsg.Id;
                            WrBuf[6] = msg.LinMsg.Dlc;
                            Array.Copy(msg.LinMsg.Data, 0, WrBuf, 7, 8);
                            WrBuf[15] = msg.LinMsg.Status;
                            lock (FlockMsgBuf)
                            {
                                FFileStmMsg.Write(WrBuf, 0, MSG_SIZE);
                            }
                        }
                    }
                }

                // 計測信号保存
                if (SampRate <= sw.ElapsedMilliseconds)
                {
                    // Every SampRate ms, each monitored signal is decoded from the latest message
                    // for its key. A key not yet seen leaves that signal's Value unchanged.
                    sw.Restart();
                    for (int i = 0; i < FlstMonSignal.Count; i++)
                    {
                        HCL_MSG msg = new HCL_MSG();
                        uint key = FlstMonSignal[i].Sig.ID;
                        // Same key scheme as the receive path: IdType 1 adds the extended flag and
                        // CH 1 adds the CAN2 flag.
                        if (FlstMonSignal[i].Sig.IdType == 1)
                            key |= 0x20000000;
                        if (FlstMonSignal[i].CH == 1)
                            key |= 0x40000000;
                        lock (FlockDicMsg)
                        {
                            if (FdicMsg.ContainsKey(key) == true)
                            {
                                msg = FdicMsg[key];
                            }
                            else
                            {
                                continue;
                            }
                        }

                        Byte[] sigDat = new Byte[8];
                        if (tsmCan.Checked == true)
                        {
                            Array.Copy(msg.CanMsg.Data, sigDat, 8);
                        }
                        else
                        {
                            Array.Copy(msg.LinMsg.Data, sigDat, 8);
                        }
                        double val = GetPhyValue(sigDat, FlstMonSignal[i]);
                        lock (FlockMonSignal)
                        {
                            FlstMonSignal[i].Value = val;
                        }
                    }
                }

                // The 1 ms sleep keeps the poll loop from spinning a core between adapter checks.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Decodes one signal from 8 data bytes. Endian 1 shifts the little-endian 64-bit word
        /// right by StartBit; any other value reverses the bytes and shifts by BigShift. Then come
        /// the Mask, optional sign extension, Scale and Offset, and clamping to dbMax and dbMin
        /// when those strings are set.
        /// </summary>
        public double GetPhyValue(Byte[] bDat, MON_SIGNAL monSig)
        {
            UInt64 iRawValue;
            if (monSig.Sig.Endian == 1)
            {
                iRawValue = BitConverter.ToUInt64(bDat, 0);
                iRawValue = iRawValue >> monSig.Sig.StartBit;
            }
            else
            {
                // Array.Reverse changes bDat in place. Execute and backgroundWorker2_DoWork each
                // pass a fresh 8-byte copy, so stored messages are not altered.
                Array.Reverse(bDat);
                iRawValue = BitConverter.ToUInt64(bDat, 0);
                iRawValue = iRawValue >> monSig.Sig.BigShift;
            }
            iRawValue = iRawValue & monSig.Mask;
            double dblRet;
            if (monSig.Sig.Signed == true)
            {
                Int64 iSignedRawValue;
                if (monSig.Sig.BitSize == 64)
                {
                    // At 64 bits the mask covers every bit, so the cast alone gives the
                    // two's-complement value.
                    iSignedRawValue = (Int64)iRawValue;
                }
                else
                {
                    // Sign extension fills the bits above the field with ones when SignedBit is
                    // set. For example, 8-bit 0xF0 becomes 0xFFFFFFFFFFFFFFF0, which is -16; with
                    // Scale 0.5 and Offset 0 the result is -8.
                    if ((iRawValue & monSig.SignedBit) != 0)
                        iRawValue = iRawValue | ~monSig.Mask;
                    iSignedRawValue = (Int64)iRawValue;
                }
                dblRet = (iSignedRawValue * monSig.Sig.Scale) + monSig.Sig.Offset;
            }
            else
            {
                dblRet = (iRawValue * monSig.Sig.Scale) + monSig.Sig.Offset;
            }

            // Max is applied before Min, so when dbMin is above dbMax every out-of-range value
            // ends at dbMin.
            if ((string.IsNullOrEmpty(monSig.Sig.Max) == false) && (dblRet > monSig.Sig.dbMax))
                dblRet = monSig.Sig.dbMax;
            if ((string.IsNullOrEmpty(monSig.Sig.Min) == false) && (dblRet < monSig.Sig.dbMin))
                dblRet = monSig.Sig.dbMin;

            return dblRet;
        }

        /// <summary>
        /// idx is a position in FlstMonSignal, as stored in a graph series' Index. The lock pairs
        /// with Execute's write of Value.
        /// </summary>
        public double GetSignalValue(int idx)
        {
            double val = 0;
            lock (FlockMonSignal)
            {
                val = FlstMonSignal[idx].Value;
            }
            return val;
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// Start sequence: reset the adapter, check the log folder, open the adapter (by product ID
        /// when PidOpen is set), require firmware 1.1 or later, program the filters and bus
        /// settings for the current mode, start the bus, clear the views, then launch Execute and
        /// the graphs. After the adapter is open, each failure shows a message, closes it and
        /// returns before any thread starts.
        /// </summary>
        private void tsbStart_Click(object sender, EventArgs e)
        {
            // Any connection still open is closed, and 50 ms pass before it is reopened.
            if (FClctr.IsAlive == true)
            {
                FClctr.clClose();
                Thread.Sleep(50);
            }

            // ログフォルダ確認
            if (FPrj.LogInfo[Mode].Log == true)
            {
                // The folder is checked here, before the run, because the CSV is written only at
                // Stop, and there a missing folder is skipped without any message.
                if (FPrj.LogInfo[Mode].LogDir == "")
                {
                    MessageBox.Show(CanLinePc.Properties.Resources.MsgLogFolderNotSpecified, CanLinePc.Properties.Resources.MsgError
                        , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                else if (Directory.Exists(FPrj.LogInfo[Mode].LogDir) == false)
                {
                    MessageBox.Show(CanLinePc.Properties.Resources.MsgLogFolderNotFound, CanLinePc.Properties.Resources.MsgError
                        , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            if ((SystemSetting.SysData.PidOpen == true) && (SystemSetting.SysData.ProductID != ""))
            {
                if (FClctr.clOpenEx(SystemSetting.SysData.ProductID) == false)
                {
                    MessageBox.Show(String.Format(CanLinePc.Properties.Resources.MsgUsbDriverOpenError, SystemSetting.SysData.ProductID), CanLinePc.Properties.Resources.MsgError
                        , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                if (FClctr.clOpen() == false)
                {
                    MessageBox.Show("USB Driver Open Error", CanLinePc.Properties.Resources.MsgError
                        , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            // Short pause after opening, before the first command goes to the adapter.
            Thread.Sleep(50);

            #region ファームバージョン確認＆CAN設定
            Byte[] FirmVer = new Byte[3];
            Byte[] HardVer = new Byte[3];
            // ファームウェアの最低バージョンをチェック
            if (FClctr.ReadVersion(ref FirmVer, ref HardVer) == true)
            {
                // Accepts major version 2 or above, or major 1 with minor 1 or above. For example,
                // 1.0.9 is refused, while 1.1.0 and 2.0.0 pass. A refusal shows the version found
                // in frmErrorMsg.
                if ((2 <= FirmVer[0]) || ((FirmVer[0] == 1) && (1 <= FirmVer[1])))
                {
                }
                else
                {
                    frmErrorMsg frm = new frmErrorMsg();
                    frm.FirmVersion = String.Format("{0:d}.{1:d}.{2:d}", FirmVer[0], FirmVer[1], FirmVer[2]);
                    frm.ShowDialog();

                    // From here on, the adapter is closed on every early exit, so the next Start
                    // begins from a closed handle.
                    if (FClctr.IsAlive == true) FClctr.clClose();
                    return;
                }
            }
            else
            {
                MessageBox.Show("Run Error\r\nRead Firmware Version Error", CanLinePc.Properties.Resources.MsgError
                    , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                if (FClctr.IsAlive == true) FClctr.clClose();
                return;
            }
            #endregion

            if (tsmCan.Checked == true)
            {
                #region CANフィルター設定
                // First a catch-all filter per channel: ID 0 and mask 0 in 32-bit mask mode, so no
                // ID bit is compared. CAN1 uses bank 0 and CAN2 uses bank 14, and CAN2's banks
                // start at 14.
                for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
                {
                    CAN_FILTER_EX CANFilter = new CAN_FILTER_EX();
                    CANFilter.ChNo = (Byte)i;
                    CANFilter.BankNo = (Byte)(i * 14);
                    CANFilter.Can2StartBankNo = 14;
                    CANFilter.Activation = true;
                    CANFilter.FilterIdHigh = 0;
                    CANFilter.FilterIdLow = 0;
                    CANFilter.FilterMaskIdHigh = 0;
                    CANFilter.FilterMaskIdLow = 0;
                    CANFilter.FilterMode = FILTER_MODE.ID_MASK;
                    CANFilter.FilterScale = FILTER_SCALE._32BIT;
                    if (FClctr.SetFilterEx(CANFilter) == false)
                    {
                        MessageBox.Show("Run Error\r\nSet ID Filter Error", CanLinePc.Properties.Resources.MsgError
                            , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        if (FClctr.IsAlive == true) FClctr.clClose();
                        return;
                    }
                }

                // Next come the project's range filters. FilNo numbers the entries sent to the
                // device from 0 on each channel. An entry with an unparsable hex ID is skipped by
                // continue and takes no number.
                for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
                {
                    Byte FilNo = 0;
                    for (int j = 0; j < CanLineProj.FILTER_NUM; j++)
                    {
                        if (FPrj.FilterInfo[i, j].Enable == true)
                        {
                            CAN_FILTER2 CANFilter = new CAN_FILTER2();
                            CANFilter.ChNo = (Byte)i;
                            CANFilter.FilterNo = FilNo;
                            CANFilter.Enable = true;
                            CANFilter.IdType = (Byte)FPrj.FilterInfo[i, j].IdType;
                            if ((FPrj.FilterInfo[i, j].FromID != "") && (FPrj.FilterInfo[i, j].ToID != ""))
                            {
                                UInt32 iFromID, iToID;
                                if ((GFuncs.UInt32TryParseHex(FPrj.FilterInfo[i, j].FromID, out iFromID) == true)
                                    && (GFuncs.UInt32TryParseHex(FPrj.FilterInfo[i, j].ToID, out iToID) == true))
                                {
                                    CANFilter.FromID = iFromID;
                                    CANFilter.ToID = iToID;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else if ((FPrj.FilterInfo[i, j].FromID != "") && (FPrj.FilterInfo[i, j].ToID == ""))
                            {
                                UInt32 iFromID;
                                if (GFuncs.UInt32TryParseHex(FPrj.FilterInfo[i, j].FromID, out iFromID) == true)
                                {
                                    CANFilter.FromID = iFromID;
                                    // When only From is given, the range runs up to the top ID for
                                    // the type: 0x7FF for IdType 0, 0x1FFFFFFF otherwise.
                                    CANFilter.ToID = (UInt32)(CANFilter.IdType == 0 ? 0x7FF : 0x1FFFFFFF);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else if ((FPrj.FilterInfo[i, j].FromID == "") && (FPrj.FilterInfo[i, j].ToID != ""))
                            {
                                UInt32 iToID;
                                if (GFuncs.UInt32TryParseHex(FPrj.FilterInfo[i, j].ToID, out iToID) == true)
                                {
                                    // When only To is given, the range starts at ID 0.
                                    CANFilter.FromID = 0;
                                    CANFilter.ToID = iToID;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            // With both IDs empty, none of the branches runs, and the filter is
                            // sent with FromID and ToID as a new CAN_FILTER2 holds them.
                            FilNo = (Byte)(FilNo + 1);
                            if (FClctr.SetFilter2(CANFilter) == false)
                            {
                                MessageBox.Show("Run Error\r\nSet ID Filter Error", CanLinePc.Properties.Resources.MsgError
                                    , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                if (FClctr.IsAlive == true) FClctr.clClose();
                                return;
                            }
                        }
                    }
                }
                #endregion

                #region CAN設定
                // Terminator, mode, baud rate and sample point are copied per channel from the
                // project.
                for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
                {
                    CAN_CONFIG CANConfig = new CAN_CONFIG();
                    CANConfig.ChNo = (Byte)i;
                    CANConfig.Terminator = FPrj.CanConfig[i].Terminator;
                    CANConfig.Mode = FPrj.CanConfig[i].Mode;
                    CANConfig.BaudRate = FPrj.CanConfig[i].BaudRate;
                    CANConfig.SampPoint = FPrj.CanConfig[i].SampPoint;
                    if (FClctr.SetCanConfig(CANConfig) == false)
                    {
                        MessageBox.Show("Run Error\r\nSet CAN Config Error", CanLinePc.Properties.Resources.MsgError
                            , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        if (FClctr.IsAlive == true) FClctr.clClose();
                        return;
                    }
                }

                // CAN通信開始要求
                if (FClctr.clCanStart(0xff) == false)
                {
                    MessageBox.Show("Run Error\r\nCAN Start Error", CanLinePc.Properties.Resources.MsgError
                        , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    if (FClctr.IsAlive == true) FClctr.clClose();
                    return;
                }
                #endregion
            }

            else
            {
                #region LIN設定
                // LIN has a single configuration for the bus: baud rate and pull-up.
                LIN_CONFIG LINConfig = new LIN_CONFIG();
                LINConfig.BaudRate = FPrj.LinConfig.BaudRate;
                LINConfig.PullUpp = FPrj.LinConfig.PullUpp;
                if (FClctr.SetLinConfig(LINConfig) == false)
                {
                    MessageBox.Show("Run Error\r\nSet LIN Config Error", CanLinePc.Properties.Resources.MsgError
                        , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    if (FClctr.IsAlive == true) FClctr.clClose();
                    return;
                }

                // LIN通信開始要求
                if (FClctr.clLinStart() == false)
                {
                    MessageBox.Show("Run Error\r\nLIN Start Error", CanLinePc.Properties.Resources.MsgError
                        , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    if (FClctr.IsAlive == true) FClctr.clClose();
                    return;
                }
                #endregion
            }

            // Both views are cleared and unpaused for the new run. btnClear_Click's confirmation
            // cannot appear here, because no acquisition thread is alive yet.
            btnClear_Click(btnClear1, EventArgs.Empty);
            btnResume_Click(btnResume1, EventArgs.Empty);
            btnClear2_Click(btnClear2, EventArgs.Empty);
            btnResume2_Click(btnResume2, EventArgs.Empty);
            // Values are zeroed without the lock because Execute has not been started yet.
            for (int i = 0; i < FlstMonSignal.Count; i++)
            {
                FlstMonSignal[i].Value = 0.0;
            }
            // FThread becomes non-null here, and Application_Idle uses that to switch the window
            // into its run state.
            FThread = new Thread(new ThreadStart(this.Execute));
            FThread.Start();
            for (int i = 0; i < CanLineProj.MAX_GRAPH_NUM; i++)
            {
                if (FfrmGraph[i] != null) FfrmGraph[i].Start();
            }
        }

        /// <summary>
        /// Stops the bus, waits for the acquisition thread to exit, closes the adapter, then
        /// replays the buffer into the signal CSV in the background. The thread has to be gone
        /// first, because the replay moves FFileStmMsg.Position while Execute would still be
        /// appending.
        /// </summary>
        private void tsbStop_Click(object sender, EventArgs e)
        {
            if (tsmCan.Checked == true)
            {
                FClctr.clCanStop(0xff);
            }
            else
            {
                FClctr.clLinStop();
            }
            // The bus is stopped first, and Execute keeps draining for these 50 ms before it is
            // asked to end, so messages already queued still reach the buffer.
            Thread.Sleep(50);

            if ((FThread != null) && (FThread.IsAlive == true))
            {
                FbAbortReq = true;
                while (FThread.IsAlive == true)
                {
                    Thread.Sleep(10);
                }
                // Cleared so Application_Idle returns the window to its idle state and the next
                // Start creates a new thread.
                FThread = null;
            }

            if (FClctr.IsAlive == true) FClctr.clClose();

            for (int i = 0; i < CanLineProj.MAX_GRAPH_NUM; i++)
            {
                if (FfrmGraph[i] != null) FfrmGraph[i].Stop();
            }

            #region ログ保存
            if (FPrj.LogInfo[Mode].Log == true)
            {
                if (Directory.Exists(FPrj.LogInfo[Mode].LogDir) == true)
                {
                    // The file name stamps the run's start time to the second, in yyyyMMddHHmmss
                    // form.
                    String sFile = FPrj.LogInfo[Mode].LogDir + "\\SignalLog_" + FTestStartTime.ToString("yyyyMMddHHmmss") + ".csv";
                    int nMsgCount = (int)(FFileStmMsg.Length / MSG_SIZE);
                    if (0 < nMsgCount)
                    {
                        // If the previous CSV save is still running, this stop writes no log at
                        // all.
                        if (backgroundWorker2.IsBusy) { return; }
                        FfrmProgress = new frmProgress();
                        FfrmProgress.Text = "Saving signal log...";
                        FfrmProgress.MaxNum = nMsgCount;
                        FfrmProgress.Show();

                        // Menu, toolbar and message panes stay disabled until
                        // backgroundWorker2_RunWorkerCompleted re-enables them, so no new run can
                        // append to FFileStmMsg while it is being replayed.
                        this.menuStrip1.Enabled = this.toolStrip1.Enabled = this.splitContainer1.Enabled = false;
                        backgroundWorker2.WorkerSupportsCancellation = true;
                        backgroundWorker2.RunWorkerAsync(sFile);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Replays the buffer in record order into a CSV with one row per LogRate ms. dicSigMsg
        /// rebuilds the latest message per key as of each record, using the same key scheme as
        /// Execute, and is kept apart from FdicMsg so view 2 is untouched. The UTF-8 encoder is
        /// created with a byte-order mark.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            string sFile = (string)e.Argument;
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sFile, false, new UTF8Encoding(true)))
            {
                // Header row: Time[ms], then one column per logged signal, with [unit] appended
                // when a unit is set, in double quotes when it holds a comma. The data rows below
                // walk FlstMonSignal with the same Log test, so the columns keep the same order.
                String SaveBuf = "Time[ms]";
                for (int i = 0; i < FlstMonSignal.Count; i++)
                {
                    if (FlstMonSignal[i].Log == true)
                    {
                        String sHead = FlstMonSignal[i].Sig.Name;
                        if (FlstMonSignal[i].Sig.Unit != "")
                        {
                            sHead = sHead + String.Format("[{0:s}]", FlstMonSignal[i].Sig.Unit);
                        }
                        SaveBuf = SaveBuf + "," + GFuncs.CsvField(sHead);
                    }
                }
                sw.WriteLine(SaveBuf);

                Dictionary<uint, HCL_MSG> dicSigMsg = new Dictionary<uint, HCL_MSG>();
                // Times are compared in 0.1 ms units; for example LogRate 100 ms gives SampTime
                // 1000.
                uint SampTime = (uint)(FPrj.LogInfo[Mode].LogRate * 10);    // LSB=0.1ms
                uint FirstTime = 0;
                Int64 WriteTime = 0;        // ms

                Int64 nMsgCount = FFileStmMsg.Length / MSG_SIZE;
                // Position is reset once, and each Read below advances it by one record.
                FFileStmMsg.Position = 0;
                for (int j = 0; j < nMsgCount; j++)
                {
                    Byte[] RdBuf = new byte[MSG_SIZE];
                    lock (FlockMsgBuf)
                    {
                        FFileStmMsg.Read(RdBuf, 0, MSG_SIZE);
                    }
                    HCL_MSG tmpMsg = new HCL_MSG();
                    GetMsgBuf(ref RdBuf, 0, ref tmpMsg);

                    // Every row time is measured from the first record's timestamp.
                    if (j == 0)
                        FirstTime = tmpMsg.TimeStamp;

                    if ((tmpMsg.Type == 240) || (tmpMsg.Type == 241) || (tmpMsg.Type == 243)
                    || (tmpMsg.Type == 244))
                    {
                        uint key = tmpMsg.CanMsg.Id;
                        if (tmpMsg.CanMsg.ExtId == true) key = key | 0x20000000;
                        if ((tmpMsg.Type == 243) | (tmpMsg.Type == 244))
                        {
                            key = key | 0x40000000;
                        }
                        if (dicSigMsg.ContainsKey(key) == true)
                        {
                            dicSigMsg[key] = tmpMsg;
                        }
                        else
                        {
                            if (dicSigMsg.Count < DIC_MSG_MAX)
                            {
                                dicSigMsg.Add(key, tmpMsg);
                            }
                        }
                    }
                    else if ((tmpMsg.Type == 246) || (tmpMsg.Type == 247))
                    {
                        if (dicSigMsg.ContainsKey(tmpMsg.LinMsg.Id) == true)
                        {
                            dicSigMsg[tmpMsg.LinMsg.Id] = tmpMsg;
                        }
                        else
                        {
                            dicSigMsg.Add(tmpMsg.LinMsg.Id, tmpMsg);
                        }
                    }

                    // A row is written each time the elapsed time reaches the next sample point,
                    // after this record has updated dicSigMsg. With LogRate 100, a record at +100
                    // ms writes the row labelled 0. If the next record comes at +350 ms, it writes
                    // the rows labelled 100 and 200 in one go, with the same values. Time after
                    // the last record that crosses a boundary gets no row.
                    while (SampTime <= (tmpMsg.TimeStamp - FirstTime))
                    {
                        // Cancellation is checked only when a row is due, so a stretch of records
                        // with no boundary crossing runs without a check.
                        if (FfrmProgress.CancelReq)
                        {
                            e.Cancel = true;
                            return;
                        }

                        SaveBuf = WriteTime.ToString();
                        for (int i = 0; i < FlstMonSignal.Count; i++)
                        {
                            if (FlstMonSignal[i].Log == true)
                            {
                                double val = 0.0;
                                uint key = FlstMonSignal[i].Sig.ID;
                                if (FlstMonSignal[i].Sig.IdType == 1)
                                    key |= 0x20000000;
                                if (FlstMonSignal[i].CH == 1)
                                    key |= 0x40000000;
                                // A signal whose message has not been seen yet is logged as 0.
                                if (dicSigMsg.ContainsKey(key) == true)
                                {
                                    HCL_MSG msg = new HCL_MSG();
                                    msg = dicSigMsg[key];
                                    Byte[] sigDat = new Byte[8];
                                    // The data bytes are chosen by the current mode's check mark.
                                    // The mode cannot change during the save, because the toolbar
                                    // holding it is disabled.
                                    if (tsmCan.Checked == true)
                                    {
                                        Array.Copy(msg.CanMsg.Data, sigDat, 8);
                                    }
                                    else
                                    {
                                        Array.Copy(msg.LinMsg.Data, sigDat, 8);
                                    }
                                    val = GetPhyValue(sigDat, FlstMonSignal[i]);
                                }
                                // The invariant culture keeps '.' as the decimal separator, so
                                // values never contain the CSV's comma.
                                SaveBuf = SaveBuf + "," + val.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                        sw.WriteLine(SaveBuf);

                        WriteTime = WriteTime + FPrj.LogInfo[Mode].LogRate;
                        SampTime = (uint)(SampTime + (FPrj.LogInfo[Mode].LogRate * 10));
                    }
                    // Progress counts records, matching the MaxNum that tsbStop_Click set from the
                    // record count.
                    FfrmProgress.CurNum = j;
                }
            }
            e.Result = 0;
        }

        /// <summary>
        /// EndStatus 2 marks an error, 1 a cancel and 0 success, and is set before the progress
        /// window closes. The controls disabled when the job started are re-enabled in every case.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                FfrmProgress.EndStatus = 2;
            }
            else if (e.Cancelled == true)
            {
                FfrmProgress.EndStatus = 1;
            }
            else
            {
                FfrmProgress.EndStatus = 0;
            }

            if (FfrmProgress != null)
            {
                FfrmProgress.Close();
                FfrmProgress.Dispose();
                FfrmProgress = null;
            }

            if (e.Error != null)
            {
                MessageBox.Show("Signal Log Save Error\r\n" + e.Error.Message, CanLinePc.Properties.Resources.MsgError
                    , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            this.menuStrip1.Enabled = this.toolStrip1.Enabled = this.splitContainer1.Enabled = true;
        }

        /// <summary>
        /// Switching mode goes through FPrj.Mode and LoadProject, clears both views because their
        /// records belong to the other bus, and marks the project edited.
        /// </summary>
        private void tsmCan_Click(object sender, EventArgs e)
        {
            FPrj.Mode = 0;
            LoadProject();

            btnClear_Click(btnClear1, EventArgs.Empty);
            btnClear2_Click(btnClear2, EventArgs.Empty);

            FPrj.Edited = true;
        }

        private void tsmLin_Click(object sender, EventArgs e)
        {
            FPrj.Mode = 1;
            LoadProject();

            btnClear_Click(btnClear1, EventArgs.Empty);
            btnClear2_Click(btnClear2, EventArgs.Empty);

            FPrj.Edited = true;
        }
        #endregion

        #region タイマイベント
        /// <summary>
        /// Every 100 ms: shows the record count, redraws each view that is not paused, advances the
        /// blink phase, and updates the status labels for the current mode from FClctr.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (0 < FnTimeIntr) return;
            try
            {
                FnTimeIntr++;

                lblMsgCnt.Text = FLastMsgCount.ToString();
                // btnPause1 is visible while view 1 is live. While paused it is hidden, and the
                // view keeps showing its last bitmap.
                if (btnPause1.Visible == true)
                {
                    RefreshMsgView1();
                }
                if (btnPause2.Visible == true)
                {
                    RefreshMsgView2();
                }

                // print "XX Bus"
                FlashCount++;
                // FlashOn toggles every 2 ticks. With the 100 ms interval, an error status blinks
                // 200 ms red and 200 ms white. Only the colour changes; the text is the same in
                // both phases.
                if (2 <= FlashCount)
                {
                    FlashCount = 0;
                    FlashOn = !FlashOn;
                }
                if (tsmCan.Checked == true)
                {
                    // The two entries follow the CAN1/CAN2 order of sslCanStatus. A status value
                    // not listed below leaves its label as it was.
                    CAN_STATUS[] CanStat = new CAN_STATUS[2] { FClctr.Can1Status, FClctr.Can2Status };
                    for (int i = 0; i < CanLineCtrl.CAN_CHANNEL; i++)
                    {
                        if (CanStat[i] == CAN_STATUS.BUSOFF)
                        {
                            sslCanStatus[i].BackColor = Color.White;
                            sslCanStatus[i].Text = "OFF Bus";
                        }
                        else if (CanStat[i] == CAN_STATUS.BUSON)
                        {
                            sslCanStatus[i].BackColor = Color.Lime;
                            sslCanStatus[i].Text = "ON Bus";
                        }
                        else if (CanStat[i] == CAN_STATUS.ERR_PASIVE)
                        {
                            if (FlashOn == true)
                            {
                                sslCanStatus[i].BackColor = Color.Red;
                                sslCanStatus[i].Text = "Error Passive";
                            }
                            else
                            {
                                sslCanStatus[i].BackColor = Color.White;
                                sslCanStatus[i].Text = "Error Passive";
                            }
                        }
                        else if (CanStat[i] == CAN_STATUS.ERR_BUSOFF)
                        {
                            if (FlashOn == true)
                            {
                                sslCanStatus[i].BackColor = Color.Red;
                                sslCanStatus[i].Text = "Error";
                            }
                            else
                            {
                                sslCanStatus[i].BackColor = Color.White;
                                sslCanStatus[i].Text = "Error";
                            }
                        }
                    }
                }
                else
                {
                    // LIN has three recognised states; any other value leaves sslLinStatus
                    // unchanged.
                    if (FClctr.LinStatus == LIN_STATUS.BUSOFF)
                    {
                        sslLinStatus.BackColor = Color.White;
                        sslLinStatus.Text = "OFF Bus";
                    }
                    else if (FClctr.LinStatus == LIN_STATUS.BUSON)
                    {
                        sslLinStatus.BackColor = Color.Lime;
                        sslLinStatus.Text = "ON Bus";
                    }
                    else if (FClctr.LinStatus == LIN_STATUS.TX_ERROR)
                    {
                        if (FlashOn == true)
                        {
                            sslLinStatus.BackColor = Color.Red;
                            sslLinStatus.Text = "Send Error";
                        }
                        else
                        {
                            sslLinStatus.BackColor = Color.White;
                            sslLinStatus.Text = "Send Error";
                        }
                    }
                }
            }
            finally
            {
                FnTimeIntr--;
            }
        }

        /// <summary>
        /// Draws view 1 off-screen and swaps the result into pictureBox1: a header row, then the
        /// page of records chosen by vScrollBar1, read straight from FFileStmMsg. Rows are 17 px
        /// below a 20 px header, so a 200 px box holds (200 - 20) / 17 = 10 rows.
        /// </summary>
        private void RefreshMsgView1()
        {
            if (pictureBox1.Height == 0 || pictureBox1.Width == 0) return;
            Bitmap bmp = null;
            try
            {
                Rectangle rect = new Rectangle();
                int nLineMax = (pictureBox1.Height - 20) / 17;
                if (nLineMax < 0) return;
                const int nHeight = 17;

                // 描画先とするImageオブジェクトを作成する
                bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);

                using (Graphics g = Graphics.FromImage(bmp))
                using (Pen BLACKPEN = new Pen(Color.Black))
                using (StringFormat CenterFormat = new StringFormat())
                {
                    CenterFormat.Alignment = StringAlignment.Center;
                    CenterFormat.LineAlignment = StringAlignment.Center;
                    g.Clear(Color.White);

                    // 表示行カウンタ
                    float ypos = 0;

                    // ヘッダ部
                    rect.X = 0;
                    rect.Y = 0;
                    rect.Height = 20;
                    if (tsmCan.Checked == true)
                    {
                        for (int i = 0; i < CAN_WIDTH.Length; i++)
                        {
                            rect.Width = CAN_WIDTH[i];
                            g.FillRectangle(SystemBrushes.Control, rect.X, rect.Y, rect.Width, rect.Height);
                            g.DrawRectangle(BLACKPEN, rect);
                            g.DrawString(CAN_HEADER[i], FDataFont, Brushes.Black, rect, CenterFormat);
                            rect.X += CAN_WIDTH[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < LIN_WIDTH.Length; i++)
                        {
                            rect.Width = LIN_WIDTH[i];
                            g.FillRectangle(SystemBrushes.Control, rect.X, rect.Y, rect.Width, rect.Height);
                            g.DrawRectangle(BLACKPEN, rect);
                            g.DrawString(LIN_HEADER[i], FDataFont, Brushes.Black, rect, CenterFormat);
                            rect.X += LIN_WIDTH[i];
                        }
                    }

                    // データ部
                    int nMsgCount;
                    // Read under the lock: Mono's FileStream.Length flushes the write buffer.
                    lock (FlockMsgBuf)
                    {
                        nMsgCount = (int)(FFileStmMsg.Length / MSG_SIZE);
                    }
                    int nDispCount;
                    // With more records than rows, the bar's range becomes records minus rows, and
                    // any new record jumps the view to the end. For example, 25 records and 10
                    // rows give Maximum 15, so records 15 to 24 are shown. With fewer records, the
                    // bar is hidden and everything is shown from record 0.
                    if (nLineMax < nMsgCount)
                    {
                        nDispCount = nLineMax;
                        vScrollBar1.Maximum = nMsgCount - nLineMax;
                        if (FLastMsgCount != nMsgCount)
                        {
                            vScrollBar1.Value = vScrollBar1.Maximum;
                        }
                        vScrollBar1.Visible = true;
                    }
                    else
                    {
                        nDispCount = nMsgCount;
                        vScrollBar1.Maximum = 0;
                        vScrollBar1.Value = 0;
                        vScrollBar1.Visible = false;
                    }
                    FLastMsgCount = nMsgCount;

                    // 表示対象メッセージ取得
                    Byte[] RdBuf = new byte[MSG_SIZE * nDispCount];
                    lock (FlockMsgBuf)
                    {
                        long curPos = FFileStmMsg.Position;
                        // The page starts at record vScrollBar1.Value, that is, at byte Value *
                        // 18. The long cast keeps that product out of int arithmetic.
                        FFileStmMsg.Position = vScrollBar1.Value * (long)MSG_SIZE;
                        FFileStmMsg.Read(RdBuf, 0, RdBuf.Length);
                        FFileStmMsg.Position = curPos;
                    }

                    // 表示
                    ypos += 20;
                    int nIdx = 0;
                    for (int i = 0; i < nDispCount; i++)
                    {
                        HCL_MSG msg = new HCL_MSG();
                        GetMsgBuf(ref RdBuf, nIdx, ref msg);
                        string sMsg = GetMsgString(msg);
                        // Rows whose LinMsg.Status is Classic or Enhanced are drawn in black; all
                        // others are drawn in red.
                        if ((msg.LinMsg.Status == (Byte)CanLineCtrl.LIN_MODE.CLASSIC)
                            || (msg.LinMsg.Status == (Byte)CanLineCtrl.LIN_MODE.ENHANCED))
                        {
                            g.DrawString(sMsg
                                , FDataFont, Brushes.Black, 0, ypos);
                        }
                        else
                        {
                            g.DrawString(sMsg
                                , FDataFont, Brushes.Red, 0, ypos);
                        }

                        ypos += nHeight;
                        nIdx = nIdx + MSG_SIZE;
                    }
                }

                // The new bitmap is installed before the old one is disposed. bmp is then cleared,
                // so the finally block disposes it only when an exception struck before this
                // point.
                Image buf = pictureBox1.Image;
                pictureBox1.Image = bmp;
                bmp = null;
                if (buf != null) buf.Dispose();
            }
            finally
            {
                if (bmp != null) bmp.Dispose();
            }
        }

        /// <summary>
        /// Draws view 2 from a sorted snapshot of FdicMsg, one row per key, starting at
        /// vScrollBar2.Value. Unlike view 1, it never moves the scroll position itself; rows update
        /// in place where the user left them.
        /// </summary>
        private void RefreshMsgView2()
        {
            if (pictureBox2.Height == 0 || pictureBox2.Width == 0) return;
            Bitmap bmp = null;
            try
            {
                Rectangle rect = new Rectangle();
                int nLineMax = (pictureBox2.Height - 20) / 17;
                if (nLineMax < 0) return;
                const int nHeight = 17;

                // 描画先とするImageオブジェクトを作成する
                bmp = new Bitmap(pictureBox2.Width, pictureBox2.Height);

                using (Graphics g = Graphics.FromImage(bmp))
                using (Pen BLACKPEN = new Pen(Color.Black))
                using (StringFormat CenterFormat = new StringFormat())
                {
                    CenterFormat.Alignment = StringAlignment.Center;
                    CenterFormat.LineAlignment = StringAlignment.Center;
                    g.Clear(Color.White);

                    // 表示行カウンタ
                    float ypos = 0;

                    // ヘッダ部
                    rect.X = 0;
                    rect.Y = 0;
                    rect.Height = 20;
                    if (tsmCan.Checked == true)
                    {
                        for (int i = 0; i < CAN_WIDTH.Length; i++)
                        {
                            rect.Width = CAN_WIDTH[i];
                            g.FillRectangle(SystemBrushes.Control, rect.X, rect.Y, rect.Width, rect.Height);
                            g.DrawRectangle(BLACKPEN, rect);
                            g.DrawString(CAN_HEADER[i], FDataFont, Brushes.Black, rect, CenterFormat);
                            rect.X += CAN_WIDTH[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < LIN_WIDTH.Length; i++)
                        {
                            rect.Width = LIN_WIDTH[i];
                            g.FillRectangle(SystemBrushes.Control, rect.X, rect.Y, rect.Width, rect.Height);
                            g.DrawRectangle(BLACKPEN, rect);
                            g.DrawString(LIN_HEADER[i], FDataFont, Brushes.Black, rect, CenterFormat);
                            rect.X += LIN_WIDTH[i];
                        }
                    }

                    #region メッセージ並び替え
                    List<HCL_MSG> listCopyDicMsg;
                    lock (FlockDicMsg)
                    {
                        // Re-sorting runs only when the key count changed; updates to existing
                        // keys keep their place. The sorted pairs are re-added after Clear, and
                        // the Values copy taken under the same lock is what gets drawn, so drawing
                        // happens outside the lock.
                        if (FLastDicMsgCount != FdicMsg.Count)
                        {
                            FLastDicMsgCount = FdicMsg.Count;
                            List<KeyValuePair<uint, HCL_MSG>> listSortedDIC = new List<KeyValuePair<uint, HCL_MSG>>(FdicMsg);
                            listSortedDIC.Sort(delegate (KeyValuePair<uint, HCL_MSG> pair1, KeyValuePair<uint, HCL_MSG> pair2)
                            {
                                return (int)(pair1.Key - pair2.Key);
                            });
                            FdicMsg.Clear();
                            foreach (KeyValuePair<uint, HCL_MSG> pair in listSortedDIC)
                            {
                                FdicMsg.Add(pair.Key, pair.Value);
                            }
                        }
                        listCopyDicMsg = new List<HCL_MSG>(FdicMsg.Values);
                    }
                    #endregion

                    // データ部
                    int nDispCount;
                    if (nLineMax < listCopyDicMsg.Count)
                    {
                        nDispCount = nLineMax;
                        vScrollBar2.Maximum = listCopyDicMsg.Count - nLineMax;
                        vScrollBar2.Visible = true;
                    }
                    else
                    {
                        nDispCount = listCopyDicMsg.Count;
                        vScrollBar2.Maximum = 0;
                        vScrollBar2.Value = 0;
                        vScrollBar2.Visible = false;
                    }

                    // 表示
                    ypos += 20;
                    int nIdx = 0;
                    // The loop stops at nDispCount rows or at the end of the snapshot, whichever
                    // comes first, so a Value left over from a longer list cannot index past it.
                    for (int i = vScrollBar2.Value; (nIdx < nDispCount) && (i < listCopyDicMsg.Count); i++)
                    {
                        string sMsg = GetMsgString(listCopyDicMsg[i]);
                        if ((listCopyDicMsg[i].LinMsg.Status == (Byte)CanLineCtrl.LIN_MODE.CLASSIC)
                            || (listCopyDicMsg[i].LinMsg.Status == (Byte)CanLineCtrl.LIN_MODE.ENHANCED))
                        {
                            g.DrawString(sMsg
                                , FDataFont, Brushes.Black, 0, ypos);
                        }
                        else
                        {
                            g.DrawString(sMsg
                                , FDataFont, Brushes.Red, 0, ypos);
                        }

                        ypos = ypos + nHeight;
                        nIdx = nIdx + 1;
                    }
                }

                Image buf = pictureBox2.Image;
                pictureBox2.Image = bmp;
                bmp = null;
                if (buf != null) buf.Dispose();
            }
            finally
            {
                if (bmp != null) bmp.Dispose();
            }
        }

        /// <summary>
        /// Inverse of Execute's record writer. Byte 0 is the type and bytes 1-4 the timestamp. A
        /// LIN record then has the ID at 5, DLC at 6, data at 7-14, status at 15 and two unused
        /// bytes. A CAN record has a 4-byte ID at 5-8, the DLC at 9 with bit 7 as the extended-ID
        /// flag, and data at 10-17. Any type other than 246/247 is read as CAN.
        /// </summary>
        private void GetMsgBuf(ref Byte[] buf, int idx, ref HCL_MSG msg)
        {
            msg.Type = buf[idx++];
            msg.TimeStamp = BitConverter.ToUInt32(buf, idx);
            idx += 4;
            if ((msg.Type == 246) || (msg.Type == 247))
            {
                msg.LinMsg.Id = buf[idx++];
                msg.LinMsg.Dlc = buf[idx++];
                for (int i = 0; i < 8; i++)
                {
                    msg.LinMsg.Data[i] = buf[idx++];
                }
                msg.LinMsg.Status = buf[idx++];
                idx += 2;
            }
            else
            {
                msg.CanMsg.Id = BitConverter.ToUInt32(buf, idx);
                idx += 4;
                msg.CanMsg.Dlc = buf[idx++];
                // A DLC never needs bit 7, so the flag is stripped back off; for example 0x88
                // reads as an extended ID with DLC 8.
                if ((msg.CanMsg.Dlc & 0x80) != 0x00)
                {
                    msg.CanMsg.ExtId = true;
                    msg.CanMsg.Dlc = (byte)(msg.CanMsg.Dlc & 0x7f);
                }
                for (int i = 0; i < 8; i++)
                {
                    msg.CanMsg.Data[i] = buf[idx++];
                }
            }
        }

        /// <summary>
        /// Builds one fixed-width text row, used by both views and both text saves: time, type, ID,
        /// DLC, data bytes padded to a constant width, and for LIN a status word.
        /// </summary>
        private string GetMsgString(HCL_MSG msg)
        {
            string sRet;

            // Timestamps are in 0.1 ms ticks, so dividing by 10000 gives seconds; for example
            // 123456 becomes 12.3456, right-aligned in 11 characters.
            sRet = (msg.TimeStamp / 10000.0).ToString("f4", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
            if ((msg.Type == 246) || (msg.Type == 247))
            {
                if (msg.Type == 246)
                {
                    sRet = sRet + " LIN RX ";
                }
                else if (msg.Type == 247)
                {
                    sRet = sRet + " LIN TX ";
                }
                sRet = sRet + ((uint)msg.LinMsg.Id).ToString("X2");
                sRet = sRet + String.Format("  {0:d}  ", msg.LinMsg.Dlc);
                // A shorter DLC pads with three spaces per missing byte, so the next column lines
                // up. Eight bytes take 23 characters (16 hex digits plus 7 spaces), and DLC 2
                // gives 5 characters plus 18 spaces, also 23. DLC 0, or above 8, prints 23 spaces.
                if (msg.LinMsg.Dlc == 8)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2} {6:X2} {7:X2}",
                        msg.LinMsg.Data[0], msg.LinMsg.Data[1], msg.LinMsg.Data[2], msg.LinMsg.Data[3],
                        msg.LinMsg.Data[4], msg.LinMsg.Data[5], msg.LinMsg.Data[6], msg.LinMsg.Data[7]);
                }
                else if (msg.LinMsg.Dlc == 7)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2} {6:X2}   ",
                        msg.LinMsg.Data[0], msg.LinMsg.Data[1], msg.LinMsg.Data[2], msg.LinMsg.Data[3],
                        msg.LinMsg.Data[4], msg.LinMsg.Data[5], msg.LinMsg.Data[6]);
                }
                else if (msg.LinMsg.Dlc == 6)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2}      ",
                        msg.LinMsg.Data[0], msg.LinMsg.Data[1], msg.LinMsg.Data[2], msg.LinMsg.Data[3],
                        msg.LinMsg.Data[4], msg.LinMsg.Data[5]);
                }
                else if (msg.LinMsg.Dlc == 5)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2}         ",
                        msg.LinMsg.Data[0], msg.LinMsg.Data[1], msg.LinMsg.Data[2], msg.LinMsg.Data[3],
                        msg.LinMsg.Data[4]);
                }
                else if (msg.LinMsg.Dlc == 4)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2}            ",
                        msg.LinMsg.Data[0], msg.LinMsg.Data[1], msg.LinMsg.Data[2], msg.LinMsg.Data[3]);
                }
                else if (msg.LinMsg.Dlc == 3)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2}               ",
                        msg.LinMsg.Data[0], msg.LinMsg.Data[1], msg.LinMsg.Data[2]);
                }
                else if (msg.LinMsg.Dlc == 2)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2}                  ",
                        msg.LinMsg.Data[0], msg.LinMsg.Data[1]);
                }
                else if (msg.LinMsg.Dlc == 1)
                {
                    sRet = sRet + String.Format("{0:X2}                     ",
                        msg.LinMsg.Data[0]);
                }
                else
                {
                    sRet = sRet + "                       ";
                }
                // Status words are padded to nine characters, and an unknown value prints nine
                // spaces.
                if (msg.LinMsg.Status == (Byte)CanLineCtrl.LIN_MODE.CLASSIC)
                {
                    sRet = sRet + " Classic ";
                }
                else if (msg.LinMsg.Status == (Byte)CanLineCtrl.LIN_MODE.ENHANCED)
                {
                    sRet = sRet + " Enhanced";
                }
                else if (msg.LinMsg.Status == (Byte)CanLineCtrl.LIN_MODE.NORESPONCE)
                {
                    sRet = sRet + " NoResp  ";
                }
                else if (msg.LinMsg.Status == (Byte)CanLineCtrl.LIN_MODE.SUMERROR)
                {
                    sRet = sRet + " SumError";
                }
                else if (msg.LinMsg.Status == (Byte)CanLineCtrl.LIN_MODE.PARITYERROR)
                {
                    sRet = sRet + " PariErr ";
                }
                else
                {
                    sRet = sRet + "         ";
                }
            }
            else
            {
                if (msg.Type == 240)
                {
                    sRet = sRet + " CAN1 RX ";
                }
                else if (msg.Type == 241)
                {
                    sRet = sRet + " CAN1 TX ";
                }
                else if (msg.Type == 243)
                {
                    sRet = sRet + " CAN2 RX ";
                }
                else if (msg.Type == 244)
                {
                    sRet = sRet + " CAN2 TX ";
                }
                if (msg.CanMsg.ExtId == true)
                {
                    sRet = sRet + msg.CanMsg.Id.ToString("X8");
                }
                else
                {
                    // Standard IDs print as three hex digits padded to eight characters, the width
                    // of an extended ID; for example 0x7DF becomes five spaces followed by 7DF.
                    sRet = sRet + msg.CanMsg.Id.ToString("X3").PadLeft(8);
                }
                sRet = sRet + String.Format("  {0:d}  ", msg.CanMsg.Dlc);
                if (msg.CanMsg.Dlc == 8)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2} {6:X2} {7:X2}",
                        msg.CanMsg.Data[0], msg.CanMsg.Data[1], msg.CanMsg.Data[2], msg.CanMsg.Data[3],
                        msg.CanMsg.Data[4], msg.CanMsg.Data[5], msg.CanMsg.Data[6], msg.CanMsg.Data[7]);
                }
                else if (msg.CanMsg.Dlc == 7)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2} {6:X2}   ",
                        msg.CanMsg.Data[0], msg.CanMsg.Data[1], msg.CanMsg.Data[2], msg.CanMsg.Data[3],
                        msg.CanMsg.Data[4], msg.CanMsg.Data[5], msg.CanMsg.Data[6]);
                }
                else if (msg.CanMsg.Dlc == 6)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2}      ",
                        msg.CanMsg.Data[0], msg.CanMsg.Data[1], msg.CanMsg.Data[2], msg.CanMsg.Data[3],
                        msg.CanMsg.Data[4], msg.CanMsg.Data[5]);
                }
                else if (msg.CanMsg.Dlc == 5)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2}         ",
                        msg.CanMsg.Data[0], msg.CanMsg.Data[1], msg.CanMsg.Data[2], msg.CanMsg.Data[3],
                        msg.CanMsg.Data[4]);
                }
                else if (msg.CanMsg.Dlc == 4)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2} {3:X2}            ",
                        msg.CanMsg.Data[0], msg.CanMsg.Data[1], msg.CanMsg.Data[2], msg.CanMsg.Data[3]);
                }
                else if (msg.CanMsg.Dlc == 3)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2} {2:X2}               ",
                        msg.CanMsg.Data[0], msg.CanMsg.Data[1], msg.CanMsg.Data[2]);
                }
                else if (msg.CanMsg.Dlc == 2)
                {
                    sRet = sRet + String.Format("{0:X2} {1:X2}                  ",
                        msg.CanMsg.Data[0], msg.CanMsg.Data[1]);
                }
                else if (msg.CanMsg.Dlc == 1)
                {
                    sRet = sRet + String.Format("{0:X2}                     ",
                        msg.CanMsg.Data[0]);
                }
                else
                {
                    sRet = sRet + "                       ";
                }
            }

            return sRet;
        }

        /// <summary>
        /// Empties view 1's buffer. During a logging run it asks first, with No as the default,
        /// because the CSV written at Stop is replayed from this same buffer.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if ((FThread != null) && (FThread.IsAlive == true) && (FPrj.LogInfo[Mode].Log == true))
            {
                if (DialogResult.Yes != MessageBox.Show(CanLinePc.Properties.Resources.MsgConfirmClearSignalLog, CanLinePc.Properties.Resources.MsgConfirm
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    return;
                }
            }

            lock (FlockMsgBuf)
            {
                FFileStmMsg.SetLength(0);
            }
        }

        /// <summary>
        /// Clears the dictionary and resets the sort counter in one locked step, so RefreshMsgView2
        /// never sees one without the other.
        /// </summary>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            lock (FlockDicMsg)
            {
                FdicMsg.Clear();
                FLastDicMsgCount = 0;
            }
        }

        /// <summary>
        /// Saves view 1's buffer as text on backgroundWorker1. The button is enabled only while no
        /// acquisition thread exists, so the buffer does not grow during the save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "MsgLog_" + FTestStartTime.ToString("yyyyMMddHHmmss") + ".txt";
            sfd.Filter = "MsgLog(*.txt)|*.txt";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (backgroundWorker1.IsBusy) { return; }
                int nMsgCount = (int)(FFileStmMsg.Length / MSG_SIZE);
                FfrmProgress = new frmProgress();
                FfrmProgress.Text = "Saving message log...";
                FfrmProgress.MaxNum = nMsgCount;
                FfrmProgress.Show();

                this.menuStrip1.Enabled = this.toolStrip1.Enabled = this.splitContainer1.Enabled = false;
                backgroundWorker1.WorkerSupportsCancellation = true;
                backgroundWorker1.RunWorkerAsync(sfd.FileName);
            }
        }

        /// <summary>
        /// Writes a header for the current mode, then every record in order through GetMsgBuf and
        /// GetMsgString, encoded as Shift_JIS. Cancellation is checked before each record.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string sFile = (string)e.Argument;
            Byte[] RdBuf = new byte[MSG_SIZE];
            int nMsgCount = (int)(FFileStmMsg.Length / MSG_SIZE);
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sFile, false, System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                FFileStmMsg.Position = 0;
                if (tsmCan.Checked == true)
                {
                    sw.WriteLine("     Time     Type     ID    DLC D0 D1 D2 D3 D4 D5 D6 D7");
                }
                else
                {
                    sw.WriteLine("     Time    Type  ID DLC D0 D1 D2 D3 D4 D5 D6 D7 status");
                }
                for (int i = 0; i < nMsgCount; i++)
                {
                    if (FfrmProgress.CancelReq)
                    {
                        e.Cancel = true;
                        return;
                    }

                    lock (FlockMsgBuf)
                    {
                        FFileStmMsg.Read(RdBuf, 0, MSG_SIZE);
                    }
                    HCL_MSG tmpMsg = new HCL_MSG();
                    GetMsgBuf(ref RdBuf, 0, ref tmpMsg);
                    sw.WriteLine(GetMsgString(tmpMsg));

                    FfrmProgress.CurNum = i;
                }
            }
            e.Result = 0;
        }

        /// <summary>
        /// Same completion handling as the signal-log save, with its own error caption.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                FfrmProgress.EndStatus = 2;
            }
            else if (e.Cancelled == true)
            {
                FfrmProgress.EndStatus = 1;
            }
            else
            {
                FfrmProgress.EndStatus = 0;
            }

            if (FfrmProgress != null)
            {
                FfrmProgress.Close();
                FfrmProgress.Dispose();
                FfrmProgress = null;
            }

            if (e.Error != null)
            {
                MessageBox.Show("Message Log Save Error\r\n" + e.Error.Message, CanLinePc.Properties.Resources.MsgError
                    , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            this.menuStrip1.Enabled = this.toolStrip1.Enabled = this.splitContainer1.Enabled = true;
        }

        /// <summary>
        /// Writes view 2's current rows synchronously. The confirmation appears only when
        /// SaveToMsgLogFile2 returns true.
        /// </summary>
        private void btnSave2_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "MsgLog(ID_Fixed)_" + FTestStartTime.ToString("yyyyMMddHHmmss") + ".txt";
            sfd.Filter = "MsgLog(ID_Fixed)(*.txt)|*.txt";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (SaveToMsgLogFile2(sfd.FileName) == true)
                {
                    MessageBox.Show(String.Format(CanLinePc.Properties.Resources.MsgFileCreated, sfd.FileName), CanLinePc.Properties.Resources.MsgInformation,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Writes one line per FdicMsg entry, in the order RefreshMsgView2 last sorted them into.
        /// Errors are shown here and reported as false. The finally block closes the writer and
        /// restores the cursor either way.
        /// </summary>
        private bool SaveToMsgLogFile2(string sFile)
        {
            Cursor.Current = Cursors.WaitCursor;

            System.IO.StreamWriter sw = new System.IO.StreamWriter(sFile, false, System.Text.Encoding.Default);
            Boolean ret;
            try
            {
                FFileStmMsg.Position = 0;

                if (tsmCan.Checked == true)
                {
                    sw.WriteLine("     Time     Type     ID    DLC D0 D1 D2 D3 D4 D5 D6 D7");
                }
                else
                {
                    sw.WriteLine("     Time    Type  ID DLC D0 D1 D2 D3 D4 D5 D6 D7 status");
                }

                foreach (HCL_MSG msg in FdicMsg.Values)
                {
                    sw.WriteLine(GetMsgString(msg));
                }
                ret = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Message Log Save Error\r\n" + ex.Message, CanLinePc.Properties.Resources.MsgError
                    , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                ret = false;
            }
            finally
            {
                sw.Close();
                Cursor.Current = Cursors.Default;
            }
            return ret;
        }

        /// <summary>
        /// Pausing hides Pause, shows Resume and disables the scroll bar; timer1_Tick then skips
        /// redrawing this view.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            btnPause1.Visible = false;
            btnResume1.Visible = true;
            vScrollBar1.Enabled = false;
        }

        /// <summary>
        /// Also called from tsbStart_Click, so every run starts with view 1 unpaused.
        /// </summary>
        private void btnResume_Click(object sender, EventArgs e)
        {
            btnResume1.Visible = false;
            btnPause1.Visible = true;
            vScrollBar1.Enabled = true;
        }

        private void btnPause2_Click(object sender, EventArgs e)
        {
            btnPause2.Visible = false;
            btnResume2.Visible = true;
            vScrollBar2.Enabled = false;
        }

        private void btnResume2_Click(object sender, EventArgs e)
        {
            btnResume2.Visible = false;
            btnPause2.Visible = true;
            vScrollBar2.Enabled = true;
        }
        #endregion

        #region デザイナー
        /// <summary>
        /// Designer container. timer1 is created with it and so is disposed through Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is disposed only when disposing is true, that is, on an explicit Dispose
        /// rather than from a finalizer.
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
        /// Designer-built layout. resources.ApplyResources takes texts, sizes and positions from
        /// the form's resources. A menu item and a toolbar button for the same action share one
        /// handler, and btnClose1/btnClose2 toggle their panes through mnuMsgWindow1_Click and
        /// mnuMsgWindow2_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblMsgCnt = new System.Windows.Forms.Label();
            this.lblMsgCntT = new System.Windows.Forms.Label();
            this.btnResume1 = new System.Windows.Forms.Button();
            this.btnPause1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.btnClear1 = new System.Windows.Forms.Button();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnResume2 = new System.Windows.Forms.Button();
            this.btnPause2 = new System.Windows.Forms.Button();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.btnClear2 = new System.Windows.Forms.Button();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveProjectAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSignalConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGraphConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ウィンドウToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMsgWindow1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMsgWindow2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGraphHorizon = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGraphVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFirmUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbMode = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmCan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbStart = new System.Windows.Forms.ToolStripButton();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbComConfig = new System.Windows.Forms.ToolStripButton();
            this.tsbFilterConfig = new System.Windows.Forms.ToolStripButton();
            this.tsbSignalConfig = new System.Windows.Forms.ToolStripButton();
            this.tsbGraphConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSendWindow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGraphHorizon = new System.Windows.Forms.ToolStripButton();
            this.tsbGraphVertical = new System.Windows.Forms.ToolStripButton();
            this.pnlMsgWindow = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sslCan1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan1Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan1Term = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan1Rate = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan1Mode = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan1Filter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan2Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan2Term = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan2Rate = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan2Mode = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslCan2Filter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslLin = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslLinStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslLinPullUp = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslLinRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslLOG = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlMsgWindow.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.vScrollBar1);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox2);
            this.splitContainer1.Panel2.Controls.Add(this.vScrollBar2);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // vScrollBar1
            // 
            resources.ApplyResources(this.vScrollBar1, "vScrollBar1");
            this.vScrollBar1.Name = "vScrollBar1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lblMsgCnt);
            this.panel2.Controls.Add(this.lblMsgCntT);
            this.panel2.Controls.Add(this.btnResume1);
            this.panel2.Controls.Add(this.btnPause1);
            this.panel2.Controls.Add(this.btnSave1);
            this.panel2.Controls.Add(this.btnClear1);
            this.panel2.Controls.Add(this.btnClose1);
            this.panel2.Name = "panel2";
            // 
            // lblMsgCnt
            // 
            resources.ApplyResources(this.lblMsgCnt, "lblMsgCnt");
            this.lblMsgCnt.Name = "lblMsgCnt";
            // 
            // lblMsgCntT
            // 
            resources.ApplyResources(this.lblMsgCntT, "lblMsgCntT");
            this.lblMsgCntT.Name = "lblMsgCntT";
            // 
            // btnResume1
            // 
            resources.ApplyResources(this.btnResume1, "btnResume1");
            this.btnResume1.Name = "btnResume1";
            this.btnResume1.TabStop = false;
            this.btnResume1.UseVisualStyleBackColor = true;
            this.btnResume1.Click += new System.EventHandler(this.btnResume_Click);
            // 
            // btnPause1
            // 
            resources.ApplyResources(this.btnPause1, "btnPause1");
            this.btnPause1.Name = "btnPause1";
            this.btnPause1.TabStop = false;
            this.btnPause1.UseVisualStyleBackColor = true;
            this.btnPause1.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnSave1
            // 
            resources.ApplyResources(this.btnSave1, "btnSave1");
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.TabStop = false;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear1
            // 
            resources.ApplyResources(this.btnClear1, "btnClear1");
            this.btnClear1.Name = "btnClear1";
            this.btnClear1.TabStop = false;
            this.btnClear1.UseVisualStyleBackColor = true;
            this.btnClear1.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose1
            // 
            resources.ApplyResources(this.btnClose1, "btnClose1");
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.TabStop = false;
            this.btnClose1.UseVisualStyleBackColor = true;
            this.btnClose1.Click += new System.EventHandler(this.mnuMsgWindow1_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // vScrollBar2
            // 
            resources.ApplyResources(this.vScrollBar2, "vScrollBar2");
            this.vScrollBar2.Name = "vScrollBar2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnResume2);
            this.panel1.Controls.Add(this.btnPause2);
            this.panel1.Controls.Add(this.btnSave2);
            this.panel1.Controls.Add(this.btnClear2);
            this.panel1.Controls.Add(this.btnClose2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Name = "panel1";
            // 
            // btnResume2
            // 
            resources.ApplyResources(this.btnResume2, "btnResume2");
            this.btnResume2.Name = "btnResume2";
            this.btnResume2.TabStop = false;
            this.btnResume2.UseVisualStyleBackColor = true;
            this.btnResume2.Click += new System.EventHandler(this.btnResume2_Click);
            // 
            // btnPause2
            // 
            resources.ApplyResources(this.btnPause2, "btnPause2");
            this.btnPause2.Name = "btnPause2";
            this.btnPause2.TabStop = false;
            this.btnPause2.UseVisualStyleBackColor = true;
            this.btnPause2.Click += new System.EventHandler(this.btnPause2_Click);
            // 
            // btnSave2
            // 
            resources.ApplyResources(this.btnSave2, "btnSave2");
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.TabStop = false;
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // btnClear2
            // 
            resources.ApplyResources(this.btnClear2, "btnClear2");
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.TabStop = false;
            this.btnClear2.UseVisualStyleBackColor = true;
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // btnClose2
            // 
            resources.ApplyResources(this.btnClose2, "btnClose2");
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.TabStop = false;
            this.btnClose2.UseVisualStyleBackColor = true;
            this.btnClose2.Click += new System.EventHandler(this.mnuMsgWindow2_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.設定ToolStripMenuItem,
            this.ウィンドウToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // mnuFile
            // 
            resources.ApplyResources(this.mnuFile, "mnuFile");
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewProject,
            this.mnuOpenProject,
            this.mnuSaveProject,
            this.mnuSaveProjectAs,
            this.toolStripSeparator7,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            // 
            // mnuNewProject
            // 
            resources.ApplyResources(this.mnuNewProject, "mnuNewProject");
            this.mnuNewProject.Image = CanLinePc.Properties.Resources.NewFileCollection_16x;
            this.mnuNewProject.Name = "mnuNewProject";
            this.mnuNewProject.Click += new System.EventHandler(this.mnuNewProject_Click);
            // 
            // mnuOpenProject
            // 
            resources.ApplyResources(this.mnuOpenProject, "mnuOpenProject");
            this.mnuOpenProject.Image = CanLinePc.Properties.Resources.OpenProject_16x;
            this.mnuOpenProject.Name = "mnuOpenProject";
            this.mnuOpenProject.Click += new System.EventHandler(this.mnuOpenProject_Click);
            // 
            // mnuSaveProject
            // 
            resources.ApplyResources(this.mnuSaveProject, "mnuSaveProject");
            this.mnuSaveProject.Image = CanLinePc.Properties.Resources.Save_16x;
            this.mnuSaveProject.Name = "mnuSaveProject";
            this.mnuSaveProject.Click += new System.EventHandler(this.mnuSaveProject_Click);
            // 
            // mnuSaveProjectAs
            // 
            resources.ApplyResources(this.mnuSaveProjectAs, "mnuSaveProjectAs");
            this.mnuSaveProjectAs.Image = CanLinePc.Properties.Resources.SaveAs_16x;
            this.mnuSaveProjectAs.Name = "mnuSaveProjectAs";
            this.mnuSaveProjectAs.Click += new System.EventHandler(this.mnuSaveProjectAs_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // mnuExit
            // 
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Image = CanLinePc.Properties.Resources.Exit_16x;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // 設定ToolStripMenuItem
            // 
            resources.ApplyResources(this.設定ToolStripMenuItem, "設定ToolStripMenuItem");
            this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSystem,
            this.mnuComConfig,
            this.mnuFilterConfig,
            this.mnuSignalConfig,
            this.mnuGraphConfig});
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            // 
            // mnuSystem
            // 
            resources.ApplyResources(this.mnuSystem, "mnuSystem");
            this.mnuSystem.Image = CanLinePc.Properties.Resources.Settings_16xMD;
            this.mnuSystem.Name = "mnuSystem";
            this.mnuSystem.Click += new System.EventHandler(this.mnuSystem_Click);
            // 
            // mnuComConfig
            // 
            resources.ApplyResources(this.mnuComConfig, "mnuComConfig");
            this.mnuComConfig.Name = "mnuComConfig";
            this.mnuComConfig.Click += new System.EventHandler(this.tsbComConfig_Click);
            // 
            // mnuFilterConfig
            // 
            resources.ApplyResources(this.mnuFilterConfig, "mnuFilterConfig");
            this.mnuFilterConfig.Name = "mnuFilterConfig";
            this.mnuFilterConfig.Click += new System.EventHandler(this.tsbFilterConfig_Click);
            // 
            // mnuSignalConfig
            // 
            resources.ApplyResources(this.mnuSignalConfig, "mnuSignalConfig");
            this.mnuSignalConfig.Name = "mnuSignalConfig";
            this.mnuSignalConfig.Click += new System.EventHandler(this.tsbSignalConfig_Click);
            // 
            // mnuGraphConfig
            // 
            resources.ApplyResources(this.mnuGraphConfig, "mnuGraphConfig");
            this.mnuGraphConfig.Name = "mnuGraphConfig";
            this.mnuGraphConfig.Click += new System.EventHandler(this.tsbGraphConfig_Click);
            // 
            // ウィンドウToolStripMenuItem
            // 
            resources.ApplyResources(this.ウィンドウToolStripMenuItem, "ウィンドウToolStripMenuItem");
            this.ウィンドウToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSendWindow,
            this.toolStripSeparator6,
            this.mnuMsgWindow1,
            this.mnuMsgWindow2,
            this.toolStripSeparator3,
            this.mnuGraphHorizon,
            this.mnuGraphVertical});
            this.ウィンドウToolStripMenuItem.Name = "ウィンドウToolStripMenuItem";
            // 
            // mnuSendWindow
            // 
            resources.ApplyResources(this.mnuSendWindow, "mnuSendWindow");
            this.mnuSendWindow.Name = "mnuSendWindow";
            this.mnuSendWindow.Click += new System.EventHandler(this.tsbSendWindow_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // mnuMsgWindow1
            // 
            resources.ApplyResources(this.mnuMsgWindow1, "mnuMsgWindow1");
            this.mnuMsgWindow1.Name = "mnuMsgWindow1";
            this.mnuMsgWindow1.Click += new System.EventHandler(this.mnuMsgWindow1_Click);
            // 
            // mnuMsgWindow2
            // 
            resources.ApplyResources(this.mnuMsgWindow2, "mnuMsgWindow2");
            this.mnuMsgWindow2.Name = "mnuMsgWindow2";
            this.mnuMsgWindow2.Click += new System.EventHandler(this.mnuMsgWindow2_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // mnuGraphHorizon
            // 
            resources.ApplyResources(this.mnuGraphHorizon, "mnuGraphHorizon");
            this.mnuGraphHorizon.Name = "mnuGraphHorizon";
            this.mnuGraphHorizon.Click += new System.EventHandler(this.tsbGraphHorizon_Click);
            // 
            // mnuGraphVertical
            // 
            resources.ApplyResources(this.mnuGraphVertical, "mnuGraphVertical");
            this.mnuGraphVertical.Name = "mnuGraphVertical";
            this.mnuGraphVertical.Click += new System.EventHandler(this.tsbGraphVertical_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            resources.ApplyResources(this.ヘルプToolStripMenuItem, "ヘルプToolStripMenuItem");
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout,
            this.mnuFirmUpdate});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            // 
            // mnuAbout
            // 
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            this.mnuAbout.Image = CanLinePc.Properties.Resources.StatusInformation_16x;
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuFirmUpdate
            // 
            resources.ApplyResources(this.mnuFirmUpdate, "mnuFirmUpdate");
            this.mnuFirmUpdate.Image = CanLinePc.Properties.Resources.ItemUpdatedAssociation_16x;
            this.mnuFirmUpdate.Name = "mnuFirmUpdate";
            this.mnuFirmUpdate.Click += new System.EventHandler(this.mnuFirmUpdate_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMode,
            this.toolStripSeparator1,
            this.tsbStart,
            this.tsbStop,
            this.toolStripSeparator2,
            this.tsbComConfig,
            this.tsbFilterConfig,
            this.tsbSignalConfig,
            this.tsbGraphConfig,
            this.toolStripSeparator4,
            this.tsbSendWindow,
            this.toolStripSeparator5,
            this.tsbGraphHorizon,
            this.tsbGraphVertical});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbMode
            // 
            resources.ApplyResources(this.tsbMode, "tsbMode");
            this.tsbMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCan,
            this.tsmLin});
            this.tsbMode.Name = "tsbMode";
            // 
            // tsmCan
            // 
            resources.ApplyResources(this.tsmCan, "tsmCan");
            this.tsmCan.Name = "tsmCan";
            this.tsmCan.Click += new System.EventHandler(this.tsmCan_Click);
            // 
            // tsmLin
            // 
            resources.ApplyResources(this.tsmLin, "tsmLin");
            this.tsmLin.Name = "tsmLin";
            this.tsmLin.Click += new System.EventHandler(this.tsmLin_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbStart
            // 
            resources.ApplyResources(this.tsbStart, "tsbStart");
            this.tsbStart.Name = "tsbStart";
            this.tsbStart.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsbStart.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // tsbStop
            // 
            resources.ApplyResources(this.tsbStop, "tsbStop");
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsbComConfig
            // 
            resources.ApplyResources(this.tsbComConfig, "tsbComConfig");
            this.tsbComConfig.Name = "tsbComConfig";
            this.tsbComConfig.Click += new System.EventHandler(this.tsbComConfig_Click);
            // 
            // tsbFilterConfig
            // 
            resources.ApplyResources(this.tsbFilterConfig, "tsbFilterConfig");
            this.tsbFilterConfig.Name = "tsbFilterConfig";
            this.tsbFilterConfig.Click += new System.EventHandler(this.tsbFilterConfig_Click);
            // 
            // tsbSignalConfig
            // 
            resources.ApplyResources(this.tsbSignalConfig, "tsbSignalConfig");
            this.tsbSignalConfig.Name = "tsbSignalConfig";
            this.tsbSignalConfig.Click += new System.EventHandler(this.tsbSignalConfig_Click);
            // 
            // tsbGraphConfig
            // 
            resources.ApplyResources(this.tsbGraphConfig, "tsbGraphConfig");
            this.tsbGraphConfig.Name = "tsbGraphConfig";
            this.tsbGraphConfig.Click += new System.EventHandler(this.tsbGraphConfig_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // tsbSendWindow
            // 
            resources.ApplyResources(this.tsbSendWindow, "tsbSendWindow");
            this.tsbSendWindow.Name = "tsbSendWindow";
            this.tsbSendWindow.Click += new System.EventHandler(this.tsbSendWindow_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // tsbGraphHorizon
            // 
            resources.ApplyResources(this.tsbGraphHorizon, "tsbGraphHorizon");
            this.tsbGraphHorizon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGraphHorizon.Name = "tsbGraphHorizon";
            this.tsbGraphHorizon.Click += new System.EventHandler(this.tsbGraphHorizon_Click);
            // 
            // tsbGraphVertical
            // 
            resources.ApplyResources(this.tsbGraphVertical, "tsbGraphVertical");
            this.tsbGraphVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGraphVertical.Name = "tsbGraphVertical";
            this.tsbGraphVertical.Click += new System.EventHandler(this.tsbGraphVertical_Click);
            // 
            // pnlMsgWindow
            // 
            resources.ApplyResources(this.pnlMsgWindow, "pnlMsgWindow");
            this.pnlMsgWindow.Controls.Add(this.splitContainer1);
            this.pnlMsgWindow.Name = "pnlMsgWindow";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslCan1,
            this.sslCan1Status,
            this.sslCan1Term,
            this.sslCan1Rate,
            this.sslCan1Mode,
            this.sslCan1Filter,
            this.sslCan2,
            this.sslCan2Status,
            this.sslCan2Term,
            this.sslCan2Rate,
            this.sslCan2Mode,
            this.sslCan2Filter,
            this.sslLin,
            this.sslLinStatus,
            this.sslLinPullUp,
            this.sslLinRate,
            this.toolStripStatusLabel1,
            this.sslLOG});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // sslCan1
            // 
            resources.ApplyResources(this.sslCan1, "sslCan1");
            this.sslCan1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.sslCan1.Name = "sslCan1";
            // 
            // sslCan1Status
            // 
            resources.ApplyResources(this.sslCan1Status, "sslCan1Status");
            this.sslCan1Status.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan1Status.Name = "sslCan1Status";
            // 
            // sslCan1Term
            // 
            resources.ApplyResources(this.sslCan1Term, "sslCan1Term");
            this.sslCan1Term.BackColor = System.Drawing.Color.White;
            this.sslCan1Term.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan1Term.Name = "sslCan1Term";
            // 
            // sslCan1Rate
            // 
            resources.ApplyResources(this.sslCan1Rate, "sslCan1Rate");
            this.sslCan1Rate.BackColor = System.Drawing.Color.White;
            this.sslCan1Rate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan1Rate.Name = "sslCan1Rate";
            // 
            // sslCan1Mode
            // 
            resources.ApplyResources(this.sslCan1Mode, "sslCan1Mode");
            this.sslCan1Mode.BackColor = System.Drawing.Color.White;
            this.sslCan1Mode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan1Mode.Name = "sslCan1Mode";
            // 
            // sslCan1Filter
            // 
            resources.ApplyResources(this.sslCan1Filter, "sslCan1Filter");
            this.sslCan1Filter.BackColor = System.Drawing.Color.White;
            this.sslCan1Filter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan1Filter.Name = "sslCan1Filter";
            // 
            // sslCan2
            // 
            resources.ApplyResources(this.sslCan2, "sslCan2");
            this.sslCan2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.sslCan2.Name = "sslCan2";
            // 
            // sslCan2Status
            // 
            resources.ApplyResources(this.sslCan2Status, "sslCan2Status");
            this.sslCan2Status.BackColor = System.Drawing.Color.White;
            this.sslCan2Status.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan2Status.Name = "sslCan2Status";
            // 
            // sslCan2Term
            // 
            resources.ApplyResources(this.sslCan2Term, "sslCan2Term");
            this.sslCan2Term.BackColor = System.Drawing.Color.White;
            this.sslCan2Term.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan2Term.Name = "sslCan2Term";
            // 
            // sslCan2Rate
            // 
            resources.ApplyResources(this.sslCan2Rate, "sslCan2Rate");
            this.sslCan2Rate.BackColor = System.Drawing.Color.White;
            this.sslCan2Rate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan2Rate.Name = "sslCan2Rate";
            // 
            // sslCan2Mode
            // 
            resources.ApplyResources(this.sslCan2Mode, "sslCan2Mode");
            this.sslCan2Mode.BackColor = System.Drawing.Color.White;
            this.sslCan2Mode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan2Mode.Name = "sslCan2Mode";
            // 
            // sslCan2Filter
            // 
            resources.ApplyResources(this.sslCan2Filter, "sslCan2Filter");
            this.sslCan2Filter.BackColor = System.Drawing.Color.White;
            this.sslCan2Filter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslCan2Filter.Name = "sslCan2Filter";
            // 
            // sslLin
            // 
            resources.ApplyResources(this.sslLin, "sslLin");
            this.sslLin.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.sslLin.Name = "sslLin";
            // 
            // sslLinStatus
            // 
            resources.ApplyResources(this.sslLinStatus, "sslLinStatus");
            this.sslLinStatus.BackColor = System.Drawing.Color.White;
            this.sslLinStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslLinStatus.Name = "sslLinStatus";
            // 
            // sslLinPullUp
            // 
            resources.ApplyResources(this.sslLinPullUp, "sslLinPullUp");
            this.sslLinPullUp.BackColor = System.Drawing.Color.White;
            this.sslLinPullUp.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslLinPullUp.Name = "sslLinPullUp";
            // 
            // sslLinRate
            // 
            resources.ApplyResources(this.sslLinRate, "sslLinRate");
            this.sslLinRate.BackColor = System.Drawing.Color.White;
            this.sslLinRate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslLinRate.Name = "sslLinRate";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // sslLOG
            // 
            resources.ApplyResources(this.sslLOG, "sslLOG");
            this.sslLOG.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.sslLOG.Name = "sslLOG";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnlMsgWindow);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlMsgWindow.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer fields for the controls created in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbStart;
        private System.Windows.Forms.ToolStripButton tsbStop;
        private System.Windows.Forms.ToolStripSplitButton tsbMode;
        private System.Windows.Forms.ToolStripMenuItem tsmCan;
        private System.Windows.Forms.ToolStripMenuItem tsmLin;
        private System.Windows.Forms.Panel pnlMsgWindow;
        /// <summary>
        /// Drives timer1_Tick; its 100 ms interval is set in frmMain_Load rather than here.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel sslCan1Status;
        private System.Windows.Forms.ToolStripStatusLabel sslCan2Status;
        private System.Windows.Forms.ToolStripStatusLabel sslLinStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbComConfig;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbFilterConfig;
        private System.Windows.Forms.ToolStripButton tsbSignalConfig;
        private System.Windows.Forms.ToolStripButton tsbGraphConfig;
        private System.Windows.Forms.ToolStripStatusLabel sslCan1;
        private System.Windows.Forms.ToolStripStatusLabel sslCan1Term;
        private System.Windows.Forms.ToolStripStatusLabel sslCan1Rate;
        private System.Windows.Forms.ToolStripStatusLabel sslCan1Mode;
        private System.Windows.Forms.ToolStripStatusLabel sslCan2;
        private System.Windows.Forms.ToolStripStatusLabel sslCan2Term;
        private System.Windows.Forms.ToolStripStatusLabel sslCan2Rate;
        private System.Windows.Forms.ToolStripStatusLabel sslCan2Mode;
        private System.Windows.Forms.ToolStripStatusLabel sslLin;
        private System.Windows.Forms.ToolStripStatusLabel sslLinPullUp;
        private System.Windows.Forms.ToolStripStatusLabel sslLinRate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbSendWindow;
        private System.Windows.Forms.ToolStripButton tsbGraphVertical;
        private System.Windows.Forms.ToolStripButton tsbGraphHorizon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuComConfig;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterConfig;
        private System.Windows.Forms.ToolStripMenuItem mnuSignalConfig;
        private System.Windows.Forms.ToolStripMenuItem mnuGraphConfig;
        private System.Windows.Forms.ToolStripMenuItem ウィンドウToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuMsgWindow1;
        private System.Windows.Forms.ToolStripMenuItem mnuSendWindow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuGraphHorizon;
        private System.Windows.Forms.ToolStripMenuItem mnuGraphVertical;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuFirmUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenProject;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveProject;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.VScrollBar vScrollBar2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem mnuMsgWindow2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Button btnResume2;
        private System.Windows.Forms.Button btnPause2;
        private System.Windows.Forms.Button btnSave2;
        private System.Windows.Forms.Button btnClear2;
        private System.Windows.Forms.Button btnResume1;
        private System.Windows.Forms.Button btnPause1;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.Button btnClear1;
        private System.Windows.Forms.Button btnClose1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel sslLOG;
        private System.Windows.Forms.ToolStripStatusLabel sslCan1Filter;
        private System.Windows.Forms.ToolStripStatusLabel sslCan2Filter;
        private System.Windows.Forms.ToolStripMenuItem mnuNewProject;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveProjectAs;
        private System.Windows.Forms.Label lblMsgCntT;
        /// <summary>
        /// backgroundWorker1 writes the message text log and backgroundWorker2 the signal CSV. Each
        /// is started only when it is not already busy.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.Label lblMsgCnt;
        private System.Windows.Forms.ToolStripMenuItem mnuSystem;
        #endregion
    }
}
// ****************************************

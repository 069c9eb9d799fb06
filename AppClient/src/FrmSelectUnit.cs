/*
 * Identifies which audio processor model is connected by sending broadcast frames over the serial
 * port and matching the reply's product id against the hex ids stored in each model radio button's
 * Tag. A scan runs on a BackgroundWorker that resends the broadcast and feeds its tick count to a
 * child progress form. Replies arrive through the static DataReceive.AddDeviceEvents event, which
 * checks and locks the matching button and sets _isFind to end the loop. The _isFind flag, the
 * enabled state of pnl_Uints and the parent form's buttons are shared between the UI handlers and
 * the worker; both normal completion and the progress form's close button restore them. Callers
 * read the outcome through SelectDevId, SelectUint, DevInf and DevBaseMode.
 */
namespace AppClient
{
    using AppControl;
    using AppHelper;
    using DevOperate;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Several handlers cast ParentForm to FrmBiultNet and call SetBtnEnable on it, so this form
    /// expects to be hosted inside a FrmBiultNet.
    /// </summary>
    public class FrmSelectUnit : FormBase
    {
        /// <summary>
        /// Each model button's Tag holds its product id as a hex string, and its Name is the unit
        /// type that SelectUint returns. Every id lookup here parses the Tag of each MyRadioButton
        /// in pnl_Uints, so each one needs such a Tag.
        /// </summary>
        private MyRadioButton DA3013A;
        private MyRadioButton DA3088;
        private MyRadioButton DA3048;
        private MyRadioButton DA3046;
        private MyRadioButton DA3044;
        private MyRadioButton DA3024A;
        private MyRadioButton DA3022A;
        private MyRadioButton DA3024B;
        private MyRadioButton DA3022B;
        private MyRadioButton DA3013B;
        private MyRadioButton DAS124B;
        private MyRadioButton DAS122A;
        private MyRadioButton DAS122B;
        private MyRadioButton DAS124A;
        /// <summary>
        /// Every lookup in this class scans only this panel's children and skips anything that is
        /// not a MyRadioButton.
        /// </summary>
        private MyPanel pnl_Uints;
        private MyPanel myPanel1;
        private MyBaseButton btn_Refresh;
        private MyCheckBox chk_Show;
        private MyLine myLine1;
        private BackgroundWorker bworker;
        /// <summary>
        /// This is a cache. The SelectDevId getter refreshes it from the checked button, and a
        /// matching reply or the setter overwrites it.
        /// </summary>
        private uint _selectDevId;
        private string _selectUint = "";
        private FrmMain fmain = null;
        /// <summary>
        /// This is the key passed to the most recent FrameBuild.Broadcast call.
        /// </summary>
        private string _newKey = "";
        /// <summary>
        /// These start as empty instances, so DevBaseMode and DevInf are not null before the first
        /// reply arrives.
        /// </summary>
        private BaseMode _devBaseMode = new BaseMode();
        private ProDevInf _devInf = new ProDevInf();
        /// <summary>
        /// AddDeviceEvents writes this on the UI thread, and the worker loop reads it. ScandDevice
        /// resets it before each scan.
        /// </summary>
        private bool _isFind = false;
        private IContainer components = null;

        public FrmSelectUnit()
        {
            this.InitializeComponent();
            DataReceive.AddDeviceEvents += new DataReceive.NewEvents(this.AddDeviceEvents);
            this.btn_Refresh.BaseColor = ControlMess.AppColor;
        }

        /// <summary>
        /// Raised by the receive side, off the UI thread, so the work is marshalled with Invoke. If
        /// the handle does not exist yet, the reply is dropped.
        /// </summary>
        private void AddDeviceEvents(string key, BaseMode bm, ProDevInf inf)
        {
            if (this.IsHandleCreated)
            {
                base.Invoke(new MethodInvoker(delegate
                {
                    // These are stored before any matching. An unknown ProId still replaces DevInf
                    // and DevBaseMode, every button ends up disabled, and _isFind stays false, so
                    // the worker keeps polling until it times out.
                    this._devBaseMode = bm;
                    this._devInf = inf;
                    foreach (Control control in this.pnl_Uints.Controls)
                    {
                        if (control is MyRadioButton)
                        {
                            MyRadioButton button = control as MyRadioButton;
                            // Tags hold hex product ids such as "0x01020A02". Base-16 parsing
                            // accepts the 0x prefix. The matching model is checked, and every
                            // other model is disabled so the user cannot override the detected
                            // unit.
                            if (Convert.ToUInt32(control.Tag.ToString(), 0x10) == inf.ProId)
                            {
                                button.Checked = true;
                                // This stores the control Name, such as "DA3024A", which is the
                                // same value SelectUint returns.
                                this._selectUint = control.Name;
                                this._selectDevId = Convert.ToUInt32(control.Tag.ToString(), 0x10);
                                button.Enabled = true;
                                // Setting this stops the polling loop in bworker_DoWork on its
                                // next tick.
                                this._isFind = true;
                            }
                            else
                            {
                                button.Enabled = false;
                            }
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Runs on the worker thread and polls every 200 ms. A broadcast goes out at ticks 0, 20
        /// and 40, so about every 4 s. The loop ends once a reply sets _isFind, or after 51 ticks
        /// (about 10.2 s), and then returns 51.
        /// </summary>
        private void bworker_DoWork(object sender, DoWorkEventArgs e)
        {
            int tick = 0;
            while (true)
            {
                // _isFind is set on the UI thread by AddDeviceEvents, so the loop only sees the
                // change on its next pass.
                if (this._isFind)
                {
                    break;
                }
                if (tick > 50)
                {
                    break;
                }
                if ((tick % 20) == 0)
                {
                    this.SendBroadcast();
                }
                // Cancellation is checked after the broadcast, so a cancel requested during tick 0
                // still lets that frame go out. Setting e.Cancel makes RunWorkerCompleted see
                // Cancelled, which skips its cleanup.
                if (this.bworker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                tick++;
                // The percentage is the raw tick count, 1 to 51, not a true percent. It feeds the
                // progress bar value directly.
                this.bworker.ReportProgress(tick);
                Thread.Sleep(200);
            }
            // The result is the tick count at exit: 51 on timeout, lower when a reply ended the
            // loop early. RunWorkerCompleted only checks that it is non-null.
            e.Result = tick;
        }

        private void bworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This looks up the child that ScandDevice added by its control name. If no such child
            // is found, the update is dropped.
            FrmProcess process = this.Controls["FrmProcess"] as FrmProcess;
            if (process != null)
            {
                process.BarValue = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// A cancelled run skips all of this. fp_CloseClick has already restored the panel and the
        /// buttons and closed the progress form.
        /// </summary>
        private void bworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && (e.Result != null))
            {
                // No reply set _isFind, so the loop timed out at 51 and no unit answered. Every option
                // is unlocked again so the user can pick a model by hand.
                if (!this._isFind)
                {
                    AppCommon.ShowTips("M0040");
                    foreach (Control control in this.pnl_Uints.Controls)
                    {
                        control.Enabled = true;
                    }
                }
                (base.ParentForm as FrmBiultNet).SetBtnEnable("");
                FrmProcess process = this.Controls["FrmProcess"] as FrmProcess;
                if (process != null)
                {
                    process.Close();
                    process.Dispose();
                    // pnl_Uints is re-enabled only inside this branch, so only when the progress
                    // form is still found among the controls.
                    this.pnl_Uints.Enabled = true;
                }
            }
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            if (!this.bworker.IsBusy)
            {
                CSysMess.IsAddNew = true;
                // This sends one broadcast right away. The worker sends another at tick 0, so a
                // refresh sends two in quick succession.
                this.SendBroadcast();
                // ScandDevice checks IsBusy again, so a second click during a scan only adds an
                // extra broadcast.
                this.ScandDevice();
            }
        }

        private void fp_CloseClick(object sender, EventArgs e)
        {
            this.pnl_Uints.Enabled = true;
            // CancelAsync only requests a stop. The worker notices it at its next check, up to
            // about 200 ms later, and then skips the completion cleanup because the run is
            // cancelled.
            this.bworker.CancelAsync();
            FrmBiultNet parentForm = base.ParentForm as FrmBiultNet;
            parentForm.SetBtnEnable("");
            FrmProcess process = this.Controls["FrmProcess"] as FrmProcess;
            process.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The static event holds a reference to this form, so it must be removed here or
            // replies would keep reaching a disposed form.
            DataReceive.AddDeviceEvents -= new DataReceive.NewEvents(this.AddDeviceEvents);
            base.Dispose(disposing);
        }

        private void FrmSelectUnit_Load(object sender, EventArgs e)
        {
            // The first open FrmMain found is kept in fmain.
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmMain)
                {
                    this.fmain = form as FrmMain;
                    break;
                }
            }
            CSysMess.IsAddNew = true;
            // A caller can set IsFind to true before the form loads, which skips the auto-scan
            // broadcast here.
            if (!this._isFind)
            {
                FrmBiultNet parentForm = base.ParentForm as FrmBiultNet;
                // With auto-scan on, loading only sends one broadcast and does not start the
                // worker. A reply still selects and locks the model through AddDeviceEvents.
                if (CSysMess.SystemSet.AutoScanDevice)
                {
                    parentForm.SetBtnEnable("btn_Back,btn_Next,btn_Finish,btn_Cancel");
                    this.SendBroadcast();
                }
            }
        }

        /// <summary>
        /// Builds the fourteen model buttons with their Tags, the two panels and the worker.
        /// DA3024A starts checked, so before any reply SelectDevId returns 0x01020301.
        /// WorkerReportsProgress and WorkerSupportsCancellation must stay on, because
        /// ReportProgress and CancelAsync throw when they are off.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectUnit));
            this.DA3013A = new MyRadioButton();
            this.DA3024B = new MyRadioButton();
            this.DA3022B = new MyRadioButton();
            this.DA3013B = new MyRadioButton();
            this.DA3088 = new MyRadioButton();
            this.DA3048 = new MyRadioButton();
            this.DA3046 = new MyRadioButton();
            this.DA3044 = new MyRadioButton();
            this.DA3024A = new MyRadioButton();
            this.DA3022A = new MyRadioButton();
            this.pnl_Uints = new MyPanel();
            this.myPanel1 = new MyPanel();
            this.myLine1 = new MyLine();
            this.chk_Show = new MyCheckBox();
            this.btn_Refresh = new MyBaseButton();
            this.bworker = new BackgroundWorker();
            this.DAS124B = new MyRadioButton();
            this.DAS122A = new MyRadioButton();
            this.DAS122B = new MyRadioButton();
            this.DAS124A = new MyRadioButton();
            this.pnl_Uints.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myLine1.BeginInit();
            base.SuspendLayout();
            this.DA3013A.AutoSize = true;
            this.DA3013A.BackColor = Color.Transparent;
            this.DA3013A.Location = new Point(4, 0x11);
            this.DA3013A.Name = "DA3013A";
            this.DA3013A.Size = new Size(0xa1, 0x10);
            this.DA3013A.TabIndex = 0;
            this.DA3013A.Tag = "0x01020A02";
            this.DA3013A.Text = "DA3013A Audio Processor";
            this.DA3013A.UseVisualStyleBackColor = false;
            this.DA3024B.AutoSize = true;
            this.DA3024B.BackColor = Color.Transparent;
            this.DA3024B.Location = new Point(0x10c, 0x61);
            this.DA3024B.Name = "DA3024B";
            this.DA3024B.Size = new Size(0xa1, 0x10);
            this.DA3024B.TabIndex = 9;
            this.DA3024B.Tag = "0x01020302";
            this.DA3024B.Text = "DA3024B Audio Processor";
            this.DA3024B.UseVisualStyleBackColor = false;
            this.DA3022B.AutoSize = true;
            this.DA3022B.BackColor = Color.Transparent;
            this.DA3022B.Location = new Point(0x10c, 0x39);
            this.DA3022B.Name = "DA3022B";
            this.DA3022B.Size = new Size(0xa1, 0x10);
            this.DA3022B.TabIndex = 8;
            this.DA3022B.Tag = "0x01020202";
            this.DA3022B.Text = "DA3022B Audio Processor";
            this.DA3022B.UseVisualStyleBackColor = false;
            this.DA3013B.AutoSize = true;
            this.DA3013B.BackColor = Color.Transparent;
            this.DA3013B.Location = new Point(0x10c, 0x11);
            this.DA3013B.Name = "DA3013B";
            this.DA3013B.Size = new Size(0xa1, 0x10);
            this.DA3013B.TabIndex = 7;
            this.DA3013B.Tag = "0x01020A01";
            this.DA3013B.Text = "DA3013B Audio Processor";
            this.DA3013B.UseVisualStyleBackColor = false;
            this.DA3088.AutoSize = true;
            this.DA3088.BackColor = Color.Transparent;
            this.DA3088.Location = new Point(0x10c, 0xb1);
            this.DA3088.Name = "DA3088";
            this.DA3088.Size = new Size(0x9b, 0x10);
            this.DA3088.TabIndex = 6;
            this.DA3088.Tag = "0x01020601";
            this.DA3088.Text = "DA3088 Audio Processor";
            this.DA3088.UseVisualStyleBackColor = false;
            this.DA3048.AutoSize = true;
            this.DA3048.BackColor = Color.Transparent;
            this.DA3048.Location = new Point(0x10c, 0x89);
            this.DA3048.Name = "DA3048";
            this.DA3048.Size = new Size(0x9b, 0x10);
            this.DA3048.TabIndex = 5;
            this.DA3048.Tag = "0x01020B01";
            this.DA3048.Text = "DA3048 Audio Processor";
            this.DA3048.UseVisualStyleBackColor = false;
            this.DA3046.AutoSize = true;
            this.DA3046.BackColor = Color.Transparent;
            this.DA3046.Location = new Point(4, 0xb1);
            this.DA3046.Name = "DA3046";
            this.DA3046.Size = new Size(0x9b, 0x10);
            this.DA3046.TabIndex = 4;
            this.DA3046.Tag = "0x01020501";
            this.DA3046.Text = "DA3046 Audio Processor";
            this.DA3046.UseVisualStyleBackColor = false;
            this.DA3044.AutoSize = true;
            this.DA3044.BackColor = Color.Transparent;
            this.DA3044.Location = new Point(4, 0x89);
            this.DA3044.Name = "DA3044";
            this.DA3044.Size = new Size(0x9b, 0x10);
            this.DA3044.TabIndex = 3;
            this.DA3044.Tag = "0x01020401";
            this.DA3044.Text = "DA3044 Audio Processor";
            this.DA3044.UseVisualStyleBackColor = false;
            this.DA3024A.AutoSize = true;
            this.DA3024A.BackColor = Color.Transparent;
            this.DA3024A.Checked = true;
            this.DA3024A.Location = new Point(4, 0x61);
            this.DA3024A.Name = "DA3024A";
            this.DA3024A.Size = new Size(0xa1, 0x10);
            this.DA3024A.TabIndex = 2;
            this.DA3024A.TabStop = true;
            this.DA3024A.Tag = "0x01020301";
            this.DA3024A.Text = "DA3024A Audio Processor";
            this.DA3024A.UseVisualStyleBackColor = false;
            this.DA3022A.AutoSize = true;
            this.DA3022A.BackColor = Color.Transparent;
            this.DA3022A.Location = new Point(4, 0x39);
            this.DA3022A.Name = "DA3022A";
            this.DA3022A.Size = new Size(0xa1, 0x10);
            this.DA3022A.TabIndex = 1;
            this.DA3022A.Tag = "0x01020201";
            this.DA3022A.Text = "DA3022A Audio Processor";
            this.DA3022A.UseVisualStyleBackColor = false;
            this.pnl_Uints.Border3DStyle = MyPanel.BorderMode.Sunken;
            this.pnl_Uints.BorderColor = Color.FromArgb(180, 180, 180);
            this.pnl_Uints.Controls.Add(this.DAS124B);
            this.pnl_Uints.Controls.Add(this.DAS122A);
            this.pnl_Uints.Controls.Add(this.DAS122B);
            this.pnl_Uints.Controls.Add(this.DAS124A);
            this.pnl_Uints.Controls.Add(this.DA3024B);
            this.pnl_Uints.Controls.Add(this.DA3024A);
            this.pnl_Uints.Controls.Add(this.DA3022B);
            this.pnl_Uints.Controls.Add(this.DA3013A);
            this.pnl_Uints.Controls.Add(this.DA3013B);
            this.pnl_Uints.Controls.Add(this.DA3022A);
            this.pnl_Uints.Controls.Add(this.DA3088);
            this.pnl_Uints.Controls.Add(this.DA3044);
            this.pnl_Uints.Controls.Add(this.DA3048);
            this.pnl_Uints.Controls.Add(this.DA3046);
            this.pnl_Uints.Dock = DockStyle.Fill;
            this.pnl_Uints.Location = new Point(0, 0);
            this.pnl_Uints.MouseWheelScroll = true;
            this.pnl_Uints.Name = "pnl_Uints";
            this.pnl_Uints.Padding = new Padding(0);
            this.pnl_Uints.Size = new Size(0x1b2, 0x11b);
            this.pnl_Uints.TabIndex = 2;
            this.myPanel1.Border3DStyle = MyPanel.BorderMode.Sunken;
            this.myPanel1.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.myLine1);
            this.myPanel1.Controls.Add(this.chk_Show);
            this.myPanel1.Controls.Add(this.btn_Refresh);
            this.myPanel1.Dock = DockStyle.Bottom;
            this.myPanel1.Location = new Point(0, 0x11b);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new Padding(0);
            this.myPanel1.Size = new Size(0x1b2, 0x40);
            this.myPanel1.TabIndex = 3;
            this.myLine1.Dock = DockStyle.Top;
            this.myLine1.LineColor = Color.FromArgb(150, 150, 150);
            this.myLine1.Location = new Point(1, 1);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = Orientation.Horizontal;
            this.myLine1.Size = new Size(0x1af, 10);
            this.myLine1.TabIndex = 11;
            this.myLine1.TabStop = false;
            this.chk_Show.AutoSize = true;
            this.chk_Show.BackColor = Color.Transparent;
            this.chk_Show.Location = new Point(0x10f, 0x1d);
            this.chk_Show.Name = "chk_Show";
            this.chk_Show.Size = new Size(0x9c, 0x10);
            this.chk_Show.TabIndex = 10;
            this.chk_Show.Text = "Show routing settings.";
            this.chk_Show.UseVisualStyleBackColor = false;
            this.btn_Refresh.Location = new Point(7, 0x1a);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.RoundStyle = RoundStyle.None;
            this.btn_Refresh.ShowNice = true;
            this.btn_Refresh.Size = new Size(0x4b, 0x17);
            this.btn_Refresh.TabIndex = 8;
            this.btn_Refresh.Text = "Refresh";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Click += new EventHandler(this.btn_Refresh_Click);
            this.bworker.WorkerReportsProgress = true;
            this.bworker.WorkerSupportsCancellation = true;
            this.bworker.DoWork += new DoWorkEventHandler(this.bworker_DoWork);
            this.bworker.ProgressChanged += new ProgressChangedEventHandler(this.bworker_ProgressChanged);
            this.bworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bworker_RunWorkerCompleted);
            this.DAS124B.AutoSize = true;
            this.DAS124B.BackColor = Color.Transparent;
            this.DAS124B.Location = new Point(0x10c, 0xfd);
            this.DAS124B.Name = "DAS124B";
            this.DAS124B.Size = new Size(0xa1, 0x10);
            this.DAS124B.TabIndex = 13;
            this.DAS124B.Tag = "0x01060401";
            this.DAS124B.Text = "DAS124B Audio Processor";
            this.DAS124B.UseVisualStyleBackColor = false;
            this.DAS122A.AutoSize = true;
            this.DAS122A.BackColor = Color.Transparent;
            this.DAS122A.Location = new Point(4, 0xd5);
            this.DAS122A.Name = "DAS122A";
            this.DAS122A.Size = new Size(0xA1, 16);
            this.DAS122A.TabIndex = 10;
            this.DAS122A.Tag = "0x01060101";
            this.DAS122A.Text = "DAS122A Audio Processor";
            this.DAS122A.UseVisualStyleBackColor = false;
            this.DAS122B.AutoSize = true;
            this.DAS122B.BackColor = Color.Transparent;
            this.DAS122B.Location = new Point(0x10c, 0xd5);
            this.DAS122B.Name = "DAS122B";
            this.DAS122B.Size = new Size(0xa1, 0x10);
            this.DAS122B.TabIndex = 12;
            this.DAS122B.Tag = "0x01060201";
            this.DAS122B.Text = "DAS122B Audio Processor";
            this.DAS122B.UseVisualStyleBackColor = false;
            this.DAS124A.AutoSize = true;
            this.DAS124A.BackColor = Color.Transparent;
            this.DAS124A.Location = new Point(4, 0xfd);
            this.DAS124A.Name = "DAS124A";
            this.DAS124A.Size = new Size(0xA1, 16);
            this.DAS124A.TabIndex = 11;
            this.DAS124A.Tag = "0x01060301";
            this.DAS124A.Text = "DAS124A Audio Processor";
            this.DAS124A.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.ClientSize = new Size(0x1b2, 0x15b);
            base.Controls.Add(this.pnl_Uints);
            base.Controls.Add(this.myPanel1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmSelectUnit";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select a unit type";
            base.Load += new EventHandler(this.FrmSelectUnit_Load);
            this.pnl_Uints.ResumeLayout(false);
            this.pnl_Uints.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myLine1.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// This does nothing while a scan is running. The progress form is created once as a child
        /// control and reused on later scans.
        /// </summary>
        public void ScandDevice()
        {
            if (!this.bworker.IsBusy)
            {
                FrmProcess process = this.Controls["FrmProcess"] as FrmProcess;
                if (process == null)
                {
                    process = new FrmProcess();
                    process.ProStyle = FrmProcess.Style.LableText;
                    process.TopLevel = false;
                    process.FormBorderStyle = FormBorderStyle.None;
                    process.CloseButtonVisible = true;
                    process.CloseClick += new EventHandler(this.fp_CloseClick);
                    this.Controls.Add(process);
                    process.Show();
                    // Centers the progress form over this form. Show must come first so the form
                    // has its final size.
                    process.Top = (this.Height - process.Height) / 2;
                    process.Left = (this.Width - process.Width) / 2;
                    process.BringToFront();
                }
                // This must be reset before the worker starts. A true value left over from an
                // earlier scan would end the loop at once.
                this._isFind = false;
                // Locks the model list for the whole scan. RunWorkerCompleted or fp_CloseClick
                // unlock it again.
                this.pnl_Uints.Enabled = false;
                // The state above is set before the worker starts, so the first tick already sees
                // _isFind false and the panel locked.
                this.bworker.RunWorkerAsync();
                FrmBiultNet parentForm = base.ParentForm as FrmBiultNet;
                // This is the same button list that FrmSelectUnit_Load passes during auto-scan.
                // Completion and fp_CloseClick both call SetBtnEnable("") afterwards.
                parentForm.SetBtnEnable("btn_Back,btn_Next,btn_Finish,btn_Cancel");
            }
        }

        /// <summary>
        /// This is called from UI handlers and also from bworker_DoWork on the worker thread. It
        /// uses the port and baud rate held in CSysMess.
        /// </summary>
        private void SendBroadcast()
        {
            // Opens the configured port on demand with 8 data bits. If the open fails, a tip is
            // shown and nothing is sent.
            if (!PortHelper.ComPort.IsOpen)
            {
                if (!PortHelper.OpenComPort(CSysMess.Port, CSysMess.BaudRate, 8))
                {
                    AppCommon.ShowTips("M0004");
                    return;
                }
            }
            // Each broadcast gets a new key. NewKey exposes the key of the most recent broadcast.
            this._newKey = CCommon.BuiltNewKey();
            // Because _newKey is overwritten on every send, NewKey after a scan holds the key of
            // the last of its broadcasts.
            FrameBuild.Broadcast(this._newKey);
        }

        [Description("返回选择的设备Id"), Category("附加属性")]
        public uint SelectDevId
        {
            get
            {
                // Returns the Tag id of the checked button. If none is checked, the last stored id
                // is returned unchanged.
                foreach (Control control in this.pnl_Uints.Controls)
                {
                    if (control is MyRadioButton)
                    {
                        MyRadioButton button = control as MyRadioButton;
                        if (button.Checked)
                        {
                            // With only the designer default checked, this parses "0x01020301" and
                            // returns 0x01020301.
                            this._selectDevId = Convert.ToUInt32(control.Tag.ToString(), 0x10);
                            break;
                        }
                    }
                }
                return this._selectDevId;
            }
            set
            {
                this._selectDevId = value;
                // Locks the list to the given id. If no Tag matches, every button ends up
                // disabled.
                foreach (Control control in this.pnl_Uints.Controls)
                {
                    if (control is MyRadioButton)
                    {
                        MyRadioButton button = control as MyRadioButton;
                        // For example, setting 0x01060101 checks DAS122A and disables the other
                        // thirteen buttons.
                        if (Convert.ToUInt32(control.Tag.ToString(), 0x10) == this._selectDevId)
                        {
                            button.Checked = true;
                            button.Enabled = true;
                        }
                        else
                        {
                            button.Enabled = false;
                        }
                    }
                }
            }
        }

        [Category("附加属性"), Description("返回选择的设备类型")]
        public string SelectUint
        {
            // Mirrors the SelectDevId getter but returns the checked button's Name, for example
            // "DAS124B".
            get
            {
                foreach (Control control in this.pnl_Uints.Controls)
                {
                    if (control is MyRadioButton)
                    {
                        MyRadioButton button = control as MyRadioButton;
                        if (button.Checked)
                        {
                            this._selectUint = button.Name;
                            break;
                        }
                    }
                }
                return this._selectUint;
            }
            set
            {
                // An unknown name unchecks every button but is still stored. With nothing checked,
                // the getter then returns that stored name unchanged.
                this._selectUint = value;
                // Only changes which button is checked. It never changes Enabled, unlike the
                // SelectDevId setter.
                foreach (Control control in this.pnl_Uints.Controls)
                {
                    if (control is MyRadioButton)
                    {
                        MyRadioButton button = control as MyRadioButton;
                        if (control.Name == this._selectUint)
                        {
                            button.Checked = true;
                        }
                        else
                        {
                            button.Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This only mirrors chk_Show. Nothing in this form reacts to the box.
        /// </summary>
        public bool ShowRoute
        {
            get
            {
                return this.chk_Show.Checked;
            }
            set
            {
                this.chk_Show.Checked = value;
            }
        }

        /// <summary>
        /// A value set here is replaced by the next SendBroadcast.
        /// </summary>
        public string NewKey
        {
            get
            {
                return this._newKey;
            }
            set
            {
                this._newKey = value;
            }
        }

        /// <summary>
        /// This holds whatever the latest reply carried, whether or not its id matched a button.
        /// </summary>
        public BaseMode DevBaseMode
        {
            get
            {
                return this._devBaseMode;
            }
            set
            {
                this._devBaseMode = value;
            }
        }

        public ProDevInf DevInf
        {
            get
            {
                return this._devInf;
            }
            set
            {
                this._devInf = value;
            }
        }

        /// <summary>
        /// Setting this to true during a scan ends the worker loop at its next tick. ScandDevice
        /// resets it to false when a scan starts, so a value set before that is lost.
        /// </summary>
        public bool IsFind
        {
            get
            {
                return this._isFind;
            }
            set
            {
                this._isFind = value;
            }
        }
    }
}

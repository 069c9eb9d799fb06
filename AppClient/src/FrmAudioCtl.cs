/*
 * Shows a fixed-size window for one device's audio settings: a strip of seven tabs, and a panel
 * below it that holds the page for the chosen tab as an embedded form. The caller fills DevRow,
 * Channel, the three lists and OpenName before the window loads, because Load opens the OpenName
 * page right away. The window's position is kept in AppCommon.AudioCtlLeft/Top between instances.
 * The two equaliser pages are cached in AppCommon.OpenForm per device, so they are detached from
 * the panel rather than disposed. DevOperate.CSysMess.IsReadVu is cleared on each tab switch and
 * on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// 音频参数控制窗口
    /// </summary>
    public class FrmAudioCtl : Win8Base
    {
        /// <summary>
        /// Each tab's Name picks both the page built in OpenAudioFrm and the text set in
        /// SetLanguage, so names must match the case labels in both switches.
        /// </summary>
        private MyButtonList btn_List;
        private MyPanel pnl;
        private MyPanel myPanel1;
        private DataRow devRow;
        private string channel;
        private List<string> inputList;
        private List<string> outputList;
        private List<string> routeList;
        /// <summary>
        /// Tab name opened on Load. A name that matches no case leaves the panel empty.
        /// </summary>
        private string openName;
        private IContainer components = null;
        public FrmAudioCtl()
        {
            InitializeComponent();
            // A position of 0,0 means no window has been placed yet, so it is centred. For
            // example, a 1920 by 1040 working area and a 1024 wide window give Left (1920 - 1024)
            // / 2 = 448.
            if (AppCommon.AudioCtlLeft == 0 && AppCommon.AudioCtlTop == 0)
            {
                AppCommon.AudioCtlLeft = (SystemInformation.WorkingArea.Width - this.Width) / 2;
                AppCommon.AudioCtlTop = (SystemInformation.WorkingArea.Height - this.Height) / 2;
            }
            this.Left = AppCommon.AudioCtlLeft;
            this.Top = AppCommon.AudioCtlTop;
            // Initi reads Width, BorderWidth and CaptionHeight, which InitializeComponent sets, so
            // it must run after it.
            Initi();
        }
        public DataRow DevRow
        {
            get
            {
                return this.devRow;
            }
            set
            {
                this.devRow = value;
            }
        }
        public string Channel
        {
            get
            {
                return this.channel;
            }
            set
            {
                this.channel = value;
            }
        }
        public List<string> InputList
        {
            get
            {
                return this.inputList;
            }
            set
            {
                this.inputList = value;
            }
        }
        public List<string> OutputList
        {
            get
            {
                return this.outputList;
            }
            set
            {
                this.outputList = value;
            }
        }
        public List<string> RouteList
        {
            get
            {
                return this.routeList;
            }
            set
            {
                this.routeList = value;
            }
        }
        public string OpenName
        {
            set
            {
                this.openName = value;
            }
            get
            {
                return this.openName;
            }
        }

        /// <summary>
        /// Texts are localised first, then the tab is highlighted before its page is built, so
        /// strip and panel agree.
        /// </summary>
        private void FrmAudioCtl_Load(object sender, EventArgs e)
        {
            SetLanguage();
            btn_List.SelectedName = this.OpenName;
            OpenAudioFrm(this.OpenName);
        }
        private void Initi()
        {
            // With BorderWidth 8 and CaptionHeight 25, the strip sits at Left 10 and Top 27, and
            // the panel starts at the strip's Bottom.
            this.btn_List.Width = this.Width - BorderWidth * 3 - 4;
            this.btn_List.Top = this.CaptionHeight + 2;
            this.btn_List.Left = this.BorderWidth + 2;
            pnl.Width = this.Width - this.BorderWidth * 3;
            pnl.Height = this.Height - this.CaptionHeight - this.BorderWidth * 2 - this.btn_List.Height;
            pnl.Location = new Point(this.BorderWidth + 1, this.btn_List.Bottom);
            this.btn_List.NormalColor = ControlMess.AppColor;
        }
        private void btn_List_ButtonClick(object sender, EventArgs e)
        {
            // The VU reading flag is cleared before the old page is torn down.
            DevOperate.CSysMess.IsReadVu = false;
            foreach (Control c in this.pnl.Controls)
            {
                // The cached equaliser page is skipped so it stays usable from AppCommon.OpenForm.
                // The Clear below only detaches it.
                if (c is FrmPeqList) continue;
                if (c is Form)
                {
                    var f = c as Form;
                    f.Close();
                }
                c.Dispose();
            }
            pnl.Controls.Clear();
            var btnlist = sender as MyButtonList;
            // The clicked item's Name selects the page.
            OpenAudioFrm(btnlist.SelectedItem.Name);
        }
        private void OpenAudioFrm(string openname)
        {
            // A copy of Channel is adjusted per page. Channel itself keeps the caller's value for
            // later tab switches.
            var chn = Channel;
            // DevRow must have a "guid" column. It keys the equaliser cache.
            string guid = DevRow["guid"].ToString();
            switch (openname)
            {
                case "IGain":
                    // Input pages need a channel name containing "In", and output pages one
                    // containing "Out". For example, Channel "Out2" opening IGain falls back to
                    // InputList[0], which must not be empty.
                    if (!chn.Contains("In")) chn = InputList[0];
                    ControlAdd(new FrmGain(DevRow, chn));
                    break;
                case "OGain":
                    if (!chn.Contains("Out")) chn = OutputList[0];
                    ControlAdd(new FrmGain(DevRow, chn));
                    break;
                case "Delay":
                    if (!chn.Contains("Out")) chn = OutputList[0];
                    ControlAdd(new FrmDelay(DevRow));
                    break;
                case "NoiseGate":
                    if (!chn.Contains("In")) chn = InputList[0];
                    ControlAdd(new FrmNoiseGate(DevRow, chn));
                    break;
                case "Limiter":
                    if (!chn.Contains("Out")) chn = OutputList[0];
                    ControlAdd(new FrmLimiter(DevRow, chn));
                    break;
                case "IPEQ":
                    if (!chn.Contains("In")) chn = InputList[0];
                    // One input equaliser per device guid is shared by every window for that
                    // device. All of its properties, Initi and OpenAudioFrm are applied again on
                    // each reuse, so it shows the current lists and channel.
                    string isrc = guid + "_InPeqList";
                    FrmPeqList ip = null;
                    if (AppCommon.OpenForm.ContainsKey(isrc))
                    {
                        ip = AppCommon.OpenForm[isrc] as FrmPeqList;
                    }
                    else
                    {
                        ip = new FrmPeqList();
                        AppCommon.OpenForm.Add(isrc, ip);
                    }
                    ip.DevRow = DevRow;
                    ip.InputList = InputList;
                    ip.OutputList = OutputList;
                    ip.RouteList = RouteList;
                    ip.Channel = chn;
                    ip.OpenName = this.OpenName;
                    ip.DevGuid = DevRow["guid"].ToString();
                    ip.Initi();
                    ip.OpenAudioFrm(chn);
                    ControlAdd(ip);
                    break;
                case "OPEQ":
                    if (!chn.Contains("Out")) chn = OutputList[0];
                    // This uses a separate key suffix so a device's output and input equalisers
                    // never replace each other in the cache.
                    string src = guid + "_OutPeqList";
                    FrmPeqList opl = null;
                    if (AppCommon.OpenForm.ContainsKey(src))
                    {
                        opl = AppCommon.OpenForm[src] as FrmPeqList;
                    }
                    else
                    {
                        opl = new FrmPeqList();
                        AppCommon.OpenForm.Add(src, opl);
                    }
                    opl.DevRow = DevRow;
                    opl.InputList = InputList;
                    opl.OutputList = OutputList;
                    opl.RouteList = RouteList;
                    opl.Channel = chn;
                    opl.OpenName = this.OpenName;
                    opl.DevGuid = DevRow["guid"].ToString();
                    opl.Initi();
                    opl.OpenAudioFrm(chn);
                    ControlAdd(opl);
                    break;
            }
        }

        /// <summary>
        /// A form must stop being top level before it can be added as a child control; Dock Fill
        /// then overrides the centring done just above. The page is given the panel's size first,
        /// because its Load lays out its strips before the docking takes effect.
        /// </summary>
        private void ControlAdd(Form f)
        {
            f.TopLevel = false;
            f.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            f.Top = (pnl.Height - f.Height) / 2;
            f.Left = (pnl.Width - f.Width) / 2;
            f.Size = pnl.DisplayRectangle.Size;
            f.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl.Controls.Add(f);
            f.Show();
        }

        private void FrmAudioCtl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Like a tab switch, closing clears the VU flag. The position is saved so the next
            // window opens at the same place.
            DevOperate.CSysMess.IsReadVu = false;
            AppCommon.AudioCtlLeft = this.Left;
            AppCommon.AudioCtlTop = this.Top;
        }

        /// <summary>
        /// The designer's English tab texts are replaced with localised strings by item Name. An
        /// item whose Name matches no case keeps its designer text.
        /// </summary>
        public void SetLanguage()
        {
            foreach (var item in btn_List.Items)
            {
                switch (item.Name)
                {
                    case "IGain": //输入增益
                        item.Text = AppCommon.GetText("C0051");
                        break;
                    case "NoiseGate":
                        item.Text = AppCommon.GetText("C0053");
                        break;
                    case "IPEQ":
                        item.Text = AppCommon.GetText("C0036");
                        break;
                    case "Delay":
                        item.Text = AppCommon.GetText("C0037");
                        break;
                    case "OPEQ":
                        item.Text = AppCommon.GetText("C0038");
                        break;
                    case "OGain":
                        item.Text = AppCommon.GetText("C0052");
                        break;
                    case "Limiter":
                        item.Text = AppCommon.GetText("C0054");
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The cached equaliser panels outlive this window in AppCommon.OpenForm, so they
                // are taken out of the panel before the window disposes its controls.
                for (int i = pnl.Controls.Count - 1; i >= 0; i--)
                {
                    // Walking from the end keeps the indices of controls not yet visited valid
                    // after each RemoveAt.
                    if (pnl.Controls[i] is FrmPeqList) pnl.Controls.RemoveAt(i);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking runs from the last added control backward. myPanel1, a 3 pixel line, docks at
        /// the very top, the tab strip docks below it, and pnl fills the rest. StartPosition is
        /// Manual so the Left and Top set in the constructor take effect.
        /// </summary>
        private void InitializeComponent()
        {
            ButtonItem itemIGain = new ButtonItem();
            ButtonItem itemOGain = new ButtonItem();
            ButtonItem itemDelay = new ButtonItem();
            ButtonItem itemNoiseGate = new ButtonItem();
            ButtonItem itemLimiter = new ButtonItem();
            ButtonItem itemIPEQ = new ButtonItem();
            ButtonItem itemOPEQ = new ButtonItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAudioCtl));
            this.btn_List = new MyButtonList();
            this.pnl = new MyPanel();
            this.myPanel1 = new MyPanel();
            this.SuspendLayout();
            // 
            // btn_List
            // 
            this.btn_List.BackColor = Color.Transparent;
            this.btn_List.BorderColor = Color.FromArgb(200, 255, 255, 255);
            this.btn_List.Dock = DockStyle.Top;
            itemIGain.Enable = true;
            itemIGain.Image = null;
            itemIGain.IsSelect = false;
            itemIGain.Name = "IGain";
            itemIGain.Tag = null;
            itemIGain.Text = "In Gain";
            itemOGain.Enable = true;
            itemOGain.Image = null;
            itemOGain.IsSelect = false;
            itemOGain.Name = "OGain";
            itemOGain.Tag = null;
            itemOGain.Text = "Out Gain";
            itemDelay.Enable = true;
            itemDelay.Image = null;
            itemDelay.IsSelect = false;
            itemDelay.Name = "Delay";
            itemDelay.Tag = null;
            itemDelay.Text = "Delay";
            itemNoiseGate.Enable = true;
            itemNoiseGate.Image = null;
            itemNoiseGate.IsSelect = false;
            itemNoiseGate.Name = "NoiseGate";
            itemNoiseGate.Tag = null;
            itemNoiseGate.Text = "Noise Gate";
            itemLimiter.Enable = true;
            itemLimiter.Image = null;
            itemLimiter.IsSelect = false;
            itemLimiter.Name = "Limiter";
            itemLimiter.Tag = null;
            itemLimiter.Text = "Limiter";
            itemIPEQ.Enable = true;
            itemIPEQ.Image = null;
            itemIPEQ.IsSelect = false;
            itemIPEQ.Name = "IPEQ";
            itemIPEQ.Tag = null;
            itemIPEQ.Text = "PEQ";
            itemOPEQ.Enable = true;
            itemOPEQ.Image = null;
            itemOPEQ.IsSelect = false;
            itemOPEQ.Name = "OPEQ";
            itemOPEQ.Tag = null;
            itemOPEQ.Text = "X-Over";
            this.btn_List.Items.Add(itemIGain);
            this.btn_List.Items.Add(itemOGain);
            this.btn_List.Items.Add(itemDelay);
            this.btn_List.Items.Add(itemNoiseGate);
            this.btn_List.Items.Add(itemLimiter);
            this.btn_List.Items.Add(itemIPEQ);
            this.btn_List.Items.Add(itemOPEQ);
            this.btn_List.ItemSize = new Size(90, 25);
            this.btn_List.ItemSpace = 1;
            this.btn_List.Location = new Point(8, 28);
            this.btn_List.Name = "btn_List";
            this.btn_List.NormalColor = Color.FromArgb(128, 208, 255);
            this.btn_List.RoundStyle = RoundStyle.Top;
            this.btn_List.SelectColor = Color.FromArgb(50, 208, 50);
            this.btn_List.SelectedIndex = 0;
            this.btn_List.SelectedName = "IGain";
            this.btn_List.Size = new Size(1008, 25);
            this.btn_List.TabIndex = 0;
            this.btn_List.Tag = "50, 208, 50";
            this.btn_List.Text = "myButtonList1";
            this.btn_List.ButtonClick += new EventHandler(this.btn_List_ButtonClick);
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = MyPanel.BorderMode.Flat;
            this.pnl.BorderColor = Color.FromArgb(180, 180, 180);
            this.pnl.Dock = DockStyle.Fill;
            this.pnl.Location = new Point(8, 53);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new Padding(2);
            this.pnl.Size = new Size(1008, 579);
            this.pnl.TabIndex = 1;
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = Color.Transparent;
            this.myPanel1.Border3DStyle = MyPanel.BorderMode.Bottom;
            this.myPanel1.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel1.Dock = DockStyle.Top;
            this.myPanel1.Location = new Point(8, 25);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new Padding(0);
            this.myPanel1.Size = new Size(1008, 3);
            this.myPanel1.TabIndex = 2;
            // 
            // FrmAudioCtl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new Size(1024, 640);
            this.ControlBoxOffset = new Point(8, 0);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.btn_List);
            this.Controls.Add(this.myPanel1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAudioCtl";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "<1> Device 1";
            this.FormClosing += new FormClosingEventHandler(this.FrmAudioCtl_FormClosing);
            this.Load += new EventHandler(this.FrmAudioCtl_Load);
            this.ResumeLayout(false);
        }
    }
}

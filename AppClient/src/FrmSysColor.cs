/*
 * Lets the user pick the application colour from ControlMess.ColorList. On load one swatch button
 * per colour is laid out in Gp, and the current colour is shown on the disabled btn_Current.
 * Swatch clicks and Reset change only that preview and SeletedCorlor. OK stores the chosen index
 * in PersonalColor when CSysMess.ProMode is 0, otherwise in NetWorkColor, and closes with
 * DialogResult.OK only if saving the settings succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;


namespace AppClient {
    public class FrmSysColor : Win8Base {
        private MyBaseButton btn_Ok;
        private MyBaseButton btn_Close;
        private MyPanel Gp;
        private MyPanel myPanel1;
        private MyLable myLable1;
        private MyBaseButton btn_Current;
        private MyLable myLable2;
        private MyBaseButton btn_Reset;
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSysColor));
            this.btn_Ok = new MyBaseButton();
            this.btn_Close = new MyBaseButton();
            this.Gp = new MyPanel();
            this.myPanel1 = new MyPanel();
            this.btn_Reset = new MyBaseButton();
            this.myLable2 = new MyLable();
            this.btn_Current = new MyBaseButton();
            this.myLable1 = new MyLable();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // btn_Ok
            this.btn_Ok.Location = new Point(154, 268);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // btn_Close
            this.btn_Close.Location = new Point(279, 268);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            // Gp
            this.Gp.Border3DStyle = MyPanel.BorderMode.Single;
            this.Gp.BorderColor = Color.FromArgb(180, 180, 180);
            this.Gp.Dock = DockStyle.Top;
            this.Gp.Location = new Point(8, 25);
            this.Gp.MouseWheelScroll = true;
            this.Gp.Name = "Gp";
            this.Gp.Padding = new Padding(0);
            this.Gp.Size = new Size(492, 126);
            this.Gp.TabIndex = 4;
            // myPanel1
            this.myPanel1.Border3DStyle = MyPanel.BorderMode.Single;
            this.myPanel1.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.btn_Reset);
            this.myPanel1.Controls.Add(this.myLable2);
            this.myPanel1.Controls.Add(this.btn_Current);
            this.myPanel1.Dock = DockStyle.Top;
            this.myPanel1.Location = new Point(8, 171);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new Padding(0);
            this.myPanel1.Size = new Size(492, 56);
            this.myPanel1.TabIndex = 5;
            // btn_Reset
            this.btn_Reset.Location = new Point(353, 17);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.RoundStyle = RoundStyle.None;
            this.btn_Reset.ShowNice = true;
            this.btn_Reset.Size = new Size(130, 23);
            this.btn_Reset.TabIndex = 3;
            this.btn_Reset.Text = "Reset Default Color";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new EventHandler(this.btn_Reset_Click);
            // myLable2
            this.myLable2.AutoSize = true;
            this.myLable2.Location = new Point(16, 22);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new Size(149, 12);
            this.myLable2.TabIndex = 1;
            this.myLable2.Text = "Current Backgroud Color:";
            this.myLable2.TextStyle = TextStyle.Normal;
            // btn_Current
            this.btn_Current.BackColor = Color.FromArgb(255, 128, 0);
            this.btn_Current.Enabled = false;
            this.btn_Current.FlatStyle = FlatStyle.Flat;
            this.btn_Current.Location = new Point(170, 17);
            this.btn_Current.Name = "btn_Current";
            this.btn_Current.Size = new Size(143, 23);
            this.btn_Current.TabIndex = 0;
            this.btn_Current.UseVisualStyleBackColor = false;
            // myLable1
            this.myLable1.Dock = DockStyle.Top;
            this.myLable1.ForeColor = Color.Red;
            this.myLable1.Location = new Point(8, 151);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new Size(492, 20);
            this.myLable1.TabIndex = 6;
            this.myLable1.Text = "Click above to select a new backgroud color";
            this.myLable1.TextAlign = ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = TextStyle.Normal;
            // FrmSysColor
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new Size(508, 311);
            this.ControlBoxOffset = new Point(8, 0);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLable1);
            this.Controls.Add(this.Gp);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Ok);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSysColor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SystemColor";
            this.Load += new EventHandler(this.FrmSysColor_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public FrmSysColor() {
            this.InitializeComponent();
            // Dialog buttons take the current application colour.
            btn_Close.BaseColor = ControlMess.AppColor;
            btn_Ok.BaseColor = ControlMess.AppColor;
            btn_Reset.BaseColor = ControlMess.AppColor;
        }

        /// <summary>窗体加载执行</summary>
        private void FrmSysColor_Load(object sender, System.EventArgs e) {
            Initi();
            btn_Current.BackColor = ControlMess.AppColor;
            // The border is derived from the fill with RenderHelper.GetColor, using the same
            // arguments as every swatch.
            btn_Current.FlatAppearance.BorderColor = RenderHelper.GetColor(btn_Current.BackColor, 0, -35, -24, -9);
            // Starts at the current colour, so OK without a click keeps it.
            SeletedCorlor = ControlMess.AppColor;
        }
        /// <summary>颜色初始化</summary>
        private void Initi() {
            // Two rows of eight swatches with 10-pixel gaps. For Gp at 492×126: w = 50, he = 41, l
            // = 1, t = 7, so row one is at top 17 with lefts 11 to 431, and row two is at top 68.
            int gap = 10;
            int w = (Gp.Width - gap * 9) / 8;
            int he = (Gp.Height - gap - 34) / 2;
            int l = (Gp.Width - gap * 9 - 8 * w) / 2;
            int t = (Gp.Height - 3 * gap - 2 * he) / 2;
            for (int i = 0; i < ControlMess.ColorList.Length; i++) {
                MyBaseButton btn = new MyBaseButton();
                btn.FlatStyle = FlatStyle.Flat;
                btn.BackColor = ControlMess.ColorList[i];
                btn.FlatAppearance.BorderColor = RenderHelper.GetColor(btn.BackColor, 0, -35, -24, -9);
                // The name is the colour's index, parsed back in btn_Click.
                btn.Name = i.ToString();
                btn.Width = w;
                btn.Height = he;
                // Indices 0 to 7 fill row one, and higher ones go into row two at column i - 8.
                if (i < 8) {
                    btn.Top = t + gap;
                    btn.Left = l + gap * (i + 1) + w * i;
                }
                else {
                    btn.Top = t + he + gap * 2;
                    btn.Left = l + gap * (i - 7) + w * (i - 8);
                }
                btn.Click += btn_Click;
                Gp.Controls.Add(btn);
            }
        }
        /// <summary>颜色按钮事件</summary>
        private void btn_Click(object sender, EventArgs e) {
            MyBaseButton btn = sender as MyBaseButton;
            this.btn_Current.BackColor = ControlMess.ColorList[int.Parse(btn.Name)];
            this.btn_Current.FlatAppearance.BorderColor = RenderHelper.GetColor(btn_Current.BackColor, 0, -35, -24, -9);
            SeletedCorlor = ControlMess.ColorList[int.Parse(btn.Name)];
        }
        /// <summary>确定</summary>
        private void btn_Ok_Click(object sender, EventArgs e) {
            if (CSysMess.ProMode == 0) {
                // IndexOf takes the first entry equal to the chosen Color; when none matches, -1
                // falls back to 12 here or 0 below, the same defaults Reset uses.
                CSysMess.SystemSet.PersonalColor = Array.IndexOf(ControlMess.ColorList, SeletedCorlor);
                if (CSysMess.SystemSet.PersonalColor < 0) CSysMess.SystemSet.PersonalColor = 12;
            }
            else {
                CSysMess.SystemSet.NetWorkColor = Array.IndexOf(ControlMess.ColorList, SeletedCorlor);
                if (CSysMess.SystemSet.NetWorkColor < 0) CSysMess.SystemSet.NetWorkColor = 0;
            }
            // If saving fails the dialog stays open and nothing else is shown here.
            if (DevOperate.CCommon.SaveSystemSet()) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>取消</summary>
        private void btn_Close_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>重设</summary>
        private void btn_Reset_Click(object sender, EventArgs e) {
            if (CSysMess.ProMode == 0) {
                // Reset only changes the preview; nothing is stored until OK.
                this.btn_Current.BackColor = ControlMess.ColorList[12];
            }
            else {
                this.btn_Current.BackColor = ControlMess.ColorList[0];
            }
            this.btn_Current.FlatAppearance.BorderColor = RenderHelper.GetColor(btn_Current.BackColor, 0, -35, -24, -9);
            SeletedCorlor = btn_Current.BackColor;
        }
        /// <summary>选择的颜色</summary>
        public Color SeletedCorlor { get; set; }
    }
}

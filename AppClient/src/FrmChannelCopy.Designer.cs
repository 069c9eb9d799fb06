namespace AppClient
{
    partial class FrmChannelCopy
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChannelCopy));
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.pnl = new AppControl.MyPanel();
            this.pnl_InTarget = new AppControl.MyPanel();
            this.myLine2 = new AppControl.MyLine();
            this.myLable2 = new AppControl.MyLable();
            this.tc = new AppControl.MyTabControl();
            this.tp_In = new System.Windows.Forms.TabPage();
            this.myPanel1 = new AppControl.MyPanel();
            this.txt_InSource = new AppControl.MyTextBox();
            this.myLable1 = new AppControl.MyLable();
            this.pnl_Intv = new AppControl.MyPanel();
            this.tv_In = new System.Windows.Forms.TreeView();
            this.tp_Out = new System.Windows.Forms.TabPage();
            this.myPanel4 = new AppControl.MyPanel();
            this.pnl_OutTarget = new AppControl.MyPanel();
            this.myLine1 = new AppControl.MyLine();
            this.myLable4 = new AppControl.MyLable();
            this.myPanel3 = new AppControl.MyPanel();
            this.txt_OutSource = new AppControl.MyTextBox();
            this.myLable3 = new AppControl.MyLable();
            this.pnl_Outtv = new AppControl.MyPanel();
            this.tv_Out = new System.Windows.Forms.TreeView();
            this.Cmenu_In = new AppControl.MyContextMenuStrip();
            this.Cmenu_Out = new AppControl.MyContextMenuStrip();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).BeginInit();
            this.tc.SuspendLayout();
            this.tp_In.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.pnl_Intv.SuspendLayout();
            this.tp_Out.SuspendLayout();
            this.myPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.myPanel3.SuspendLayout();
            this.pnl_Outtv.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(114, 425);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(239, 425);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.All;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.pnl_InTarget);
            this.pnl.Controls.Add(this.myLine2);
            this.pnl.Controls.Add(this.myLable2);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(3, 65);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(203, 293);
            this.pnl.TabIndex = 5;
            // 
            // pnl_InTarget
            // 
            this.pnl_InTarget.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_InTarget.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_InTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_InTarget.Location = new System.Drawing.Point(3, 32);
            this.pnl_InTarget.MouseWheelScroll = true;
            this.pnl_InTarget.Name = "pnl_InTarget";
            this.pnl_InTarget.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_InTarget.Size = new System.Drawing.Size(196, 257);
            this.pnl_InTarget.TabIndex = 0;
            // 
            // myLine2
            // 
            this.myLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine2.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.myLine2.Location = new System.Drawing.Point(3, 27);
            this.myLine2.Name = "myLine2";
            this.myLine2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine2.Size = new System.Drawing.Size(196, 5);
            this.myLine2.TabIndex = 8;
            this.myLine2.TabStop = false;
            // 
            // myLable2
            // 
            this.myLable2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable2.Location = new System.Drawing.Point(3, 3);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(196, 24);
            this.myLable2.TabIndex = 1;
            this.myLable2.Text = "Please select target channels:";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable2.TextStyle = AppControl.TextStyle.Normal;
            // 
            // tc
            // 
            this.tc.BackColor = System.Drawing.Color.Transparent;
            this.tc.BaseColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tc.BorderColor = System.Drawing.Color.White;
            this.tc.Controls.Add(this.tp_In);
            this.tc.Controls.Add(this.tp_Out);
            this.tc.Dock = System.Windows.Forms.DockStyle.Top;
            this.tc.ItemSize = new System.Drawing.Size(150, 25);
            this.tc.Location = new System.Drawing.Point(8, 25);
            this.tc.Margin = new System.Windows.Forms.Padding(0);
            this.tc.Name = "tc";
            this.tc.Padding = new System.Drawing.Point(0, 0);
            this.tc.PageColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(412, 394);
            this.tc.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tc.TabIndex = 6;
            // 
            // tp_In
            // 
            this.tp_In.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tp_In.Controls.Add(this.pnl);
            this.tp_In.Controls.Add(this.myPanel1);
            this.tp_In.Controls.Add(this.pnl_Intv);
            this.tp_In.Location = new System.Drawing.Point(4, 29);
            this.tp_In.Name = "tp_In";
            this.tp_In.Padding = new System.Windows.Forms.Padding(3);
            this.tp_In.Size = new System.Drawing.Size(404, 361);
            this.tp_In.TabIndex = 0;
            this.tp_In.Text = "Inputs";
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.All;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.txt_InSource);
            this.myPanel1.Controls.Add(this.myLable1);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(3, 3);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(203, 62);
            this.myPanel1.TabIndex = 7;
            // 
            // txt_InSource
            // 
            this.txt_InSource.BackColor = System.Drawing.Color.Transparent;
            this.txt_InSource.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_InSource.DownButtonIcon")));
            this.txt_InSource.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_InSource.IsPasswordChat = '\0';
            this.txt_InSource.IsSystemPasswordChar = false;
            this.txt_InSource.Lines = new string[0];
            this.txt_InSource.Location = new System.Drawing.Point(7, 28);
            this.txt_InSource.MaxLength = 32767;
            this.txt_InSource.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_InSource.Multiline = false;
            this.txt_InSource.Name = "txt_InSource";
            this.txt_InSource.ReadOnly = false;
            this.txt_InSource.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_InSource.ShowDownButton = true;
            this.txt_InSource.Size = new System.Drawing.Size(186, 24);
            this.txt_InSource.TabIndex = 7;
            this.txt_InSource.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_InSource.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_InSource.WaterText = "";
            this.txt_InSource.WordWrap = true;
            this.txt_InSource.IconClick += new System.EventHandler(this.txt_InSource_IconClick);
            // 
            // myLable1
            // 
            this.myLable1.Location = new System.Drawing.Point(3, 7);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(196, 12);
            this.myLable1.TabIndex = 0;
            this.myLable1.Text = "Please select a source channel:";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pnl_Intv
            // 
            this.pnl_Intv.Border3DStyle = AppControl.MyPanel.BorderMode.All;
            this.pnl_Intv.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Intv.Controls.Add(this.tv_In);
            this.pnl_Intv.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Intv.Location = new System.Drawing.Point(206, 3);
            this.pnl_Intv.MouseWheelScroll = true;
            this.pnl_Intv.Name = "pnl_Intv";
            this.pnl_Intv.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Intv.Size = new System.Drawing.Size(195, 355);
            this.pnl_Intv.TabIndex = 8;
            // 
            // tv_In
            // 
            this.tv_In.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_In.CheckBoxes = true;
            this.tv_In.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_In.Location = new System.Drawing.Point(3, 3);
            this.tv_In.Name = "tv_In";
            this.tv_In.Size = new System.Drawing.Size(188, 348);
            this.tv_In.TabIndex = 6;
            // 
            // tp_Out
            // 
            this.tp_Out.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tp_Out.Controls.Add(this.myPanel4);
            this.tp_Out.Controls.Add(this.myPanel3);
            this.tp_Out.Controls.Add(this.pnl_Outtv);
            this.tp_Out.Location = new System.Drawing.Point(4, 29);
            this.tp_Out.Name = "tp_Out";
            this.tp_Out.Size = new System.Drawing.Size(404, 361);
            this.tp_Out.TabIndex = 1;
            this.tp_Out.Text = "Outputs";
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.All;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel4.Controls.Add(this.pnl_OutTarget);
            this.myPanel4.Controls.Add(this.myLine1);
            this.myPanel4.Controls.Add(this.myLable4);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel4.Location = new System.Drawing.Point(0, 62);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel4.Size = new System.Drawing.Size(209, 299);
            this.myPanel4.TabIndex = 11;
            // 
            // pnl_OutTarget
            // 
            this.pnl_OutTarget.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_OutTarget.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_OutTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_OutTarget.Location = new System.Drawing.Point(3, 32);
            this.pnl_OutTarget.MouseWheelScroll = true;
            this.pnl_OutTarget.Name = "pnl_OutTarget";
            this.pnl_OutTarget.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_OutTarget.Size = new System.Drawing.Size(202, 263);
            this.pnl_OutTarget.TabIndex = 0;
            // 
            // myLine1
            // 
            this.myLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine1.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.myLine1.Location = new System.Drawing.Point(3, 27);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(202, 5);
            this.myLine1.TabIndex = 7;
            this.myLine1.TabStop = false;
            // 
            // myLable4
            // 
            this.myLable4.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable4.Location = new System.Drawing.Point(3, 3);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new System.Drawing.Size(202, 24);
            this.myLable4.TabIndex = 1;
            this.myLable4.Text = "Please select target channels:";
            this.myLable4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable4.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.All;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel3.Controls.Add(this.txt_OutSource);
            this.myPanel3.Controls.Add(this.myLable3);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel3.Location = new System.Drawing.Point(0, 0);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel3.Size = new System.Drawing.Size(209, 62);
            this.myPanel3.TabIndex = 10;
            // 
            // txt_OutSource
            // 
            this.txt_OutSource.BackColor = System.Drawing.Color.Transparent;
            this.txt_OutSource.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_OutSource.DownButtonIcon")));
            this.txt_OutSource.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_OutSource.IsPasswordChat = '\0';
            this.txt_OutSource.IsSystemPasswordChar = false;
            this.txt_OutSource.Lines = new string[0];
            this.txt_OutSource.Location = new System.Drawing.Point(7, 28);
            this.txt_OutSource.MaxLength = 32767;
            this.txt_OutSource.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_OutSource.Multiline = false;
            this.txt_OutSource.Name = "txt_OutSource";
            this.txt_OutSource.ReadOnly = false;
            this.txt_OutSource.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_OutSource.ShowDownButton = true;
            this.txt_OutSource.Size = new System.Drawing.Size(186, 24);
            this.txt_OutSource.TabIndex = 7;
            this.txt_OutSource.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_OutSource.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_OutSource.WaterText = "";
            this.txt_OutSource.WordWrap = true;
            this.txt_OutSource.IconClick += new System.EventHandler(this.txt_OutSource_IconClick);
            // 
            // myLable3
            // 
            this.myLable3.Location = new System.Drawing.Point(3, 7);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(202, 12);
            this.myLable3.TabIndex = 0;
            this.myLable3.Text = "Please select a source channel:";
            this.myLable3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLable3.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pnl_Outtv
            // 
            this.pnl_Outtv.Border3DStyle = AppControl.MyPanel.BorderMode.All;
            this.pnl_Outtv.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Outtv.Controls.Add(this.tv_Out);
            this.pnl_Outtv.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Outtv.Location = new System.Drawing.Point(209, 0);
            this.pnl_Outtv.MouseWheelScroll = true;
            this.pnl_Outtv.Name = "pnl_Outtv";
            this.pnl_Outtv.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Outtv.Size = new System.Drawing.Size(195, 361);
            this.pnl_Outtv.TabIndex = 9;
            // 
            // tv_Out
            // 
            this.tv_Out.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Out.CheckBoxes = true;
            this.tv_Out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Out.Location = new System.Drawing.Point(3, 3);
            this.tv_Out.Name = "tv_Out";
            this.tv_Out.Size = new System.Drawing.Size(188, 354);
            this.tv_Out.TabIndex = 6;
            // 
            // Cmenu_In
            // 
            this.Cmenu_In.Arrow = System.Drawing.Color.Black;
            this.Cmenu_In.AutoSize = false;
            this.Cmenu_In.Back = System.Drawing.Color.White;
            this.Cmenu_In.BackRadius = 4;
            this.Cmenu_In.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.Cmenu_In.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.Cmenu_In.Fore = System.Drawing.Color.Black;
            this.Cmenu_In.HoverFore = System.Drawing.Color.White;
            this.Cmenu_In.ItemAnamorphosis = true;
            this.Cmenu_In.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu_In.ItemBorderShow = true;
            this.Cmenu_In.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu_In.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu_In.ItemRadius = 4;
            this.Cmenu_In.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu_In.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu_In.Name = "Context";
            this.Cmenu_In.RadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu_In.Size = new System.Drawing.Size(153, 26);
            this.Cmenu_In.TitleAnamorphosis = false;
            this.Cmenu_In.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.Cmenu_In.TitleRadius = 4;
            this.Cmenu_In.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // Cmenu_Out
            // 
            this.Cmenu_Out.Arrow = System.Drawing.Color.Black;
            this.Cmenu_Out.AutoSize = false;
            this.Cmenu_Out.Back = System.Drawing.Color.White;
            this.Cmenu_Out.BackRadius = 4;
            this.Cmenu_Out.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.Cmenu_Out.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.Cmenu_Out.Fore = System.Drawing.Color.Black;
            this.Cmenu_Out.HoverFore = System.Drawing.Color.White;
            this.Cmenu_Out.ItemAnamorphosis = true;
            this.Cmenu_Out.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu_Out.ItemBorderShow = true;
            this.Cmenu_Out.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu_Out.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu_Out.ItemRadius = 4;
            this.Cmenu_Out.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu_Out.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu_Out.Name = "Context";
            this.Cmenu_Out.RadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu_Out.Size = new System.Drawing.Size(153, 26);
            this.Cmenu_Out.TitleAnamorphosis = false;
            this.Cmenu_Out.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.Cmenu_Out.TitleRadius = 4;
            this.Cmenu_Out.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // FrmChannelCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(428, 466);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Ok);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChannelCopy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Channel Parameters Copy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChannelCopy_FormClosing);
            this.Load += new System.EventHandler(this.FrmChannelCopy_Load);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).EndInit();
            this.tc.ResumeLayout(false);
            this.tp_In.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.pnl_Intv.ResumeLayout(false);
            this.tp_Out.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.myPanel3.ResumeLayout(false);
            this.pnl_Outtv.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyPanel pnl;
        private AppControl.MyTabControl tc;
        private System.Windows.Forms.TabPage tp_In;
        private AppControl.MyPanel myPanel1;
        private System.Windows.Forms.TreeView tv_In;
        private System.Windows.Forms.TabPage tp_Out;
        private AppControl.MyPanel pnl_Intv;
        private AppControl.MyLable myLable1;
        private AppControl.MyTextBox txt_InSource;
        private AppControl.MyPanel pnl_InTarget;
        private AppControl.MyLable myLable2;
        private AppControl.MyContextMenuStrip Cmenu_In;
        private AppControl.MyContextMenuStrip Cmenu_Out;
        private AppControl.MyPanel myPanel4;
        private AppControl.MyPanel pnl_OutTarget;
        private AppControl.MyLable myLable4;
        private AppControl.MyPanel myPanel3;
        private AppControl.MyTextBox txt_OutSource;
        private AppControl.MyLable myLable3;
        private AppControl.MyPanel pnl_Outtv;
        private System.Windows.Forms.TreeView tv_Out;
        private AppControl.MyLine myLine2;
        private AppControl.MyLine myLine1;
    }
}

namespace AppClient
{
    partial class FrmOutEq
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            AppControl.EqItem eqItem1 = new AppControl.EqItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOutEq));
            AppControl.EqItem eqItem2 = new AppControl.EqItem();
            AppControl.EqItem eqItem3 = new AppControl.EqItem();
            AppControl.EqItem eqItem4 = new AppControl.EqItem();
            AppControl.EqItem eqItem5 = new AppControl.EqItem();
            AppControl.EqItem eqItem6 = new AppControl.EqItem();
            AppControl.EqItem eqItem7 = new AppControl.EqItem();
            AppControl.EqItem eqItem8 = new AppControl.EqItem();
            AppControl.EqItem eqItem9 = new AppControl.EqItem();
            AppControl.EqItem eqItem10 = new AppControl.EqItem();
            AppControl.EqItem eqItem11 = new AppControl.EqItem();
            AppControl.EqItem eqItem12 = new AppControl.EqItem();
            AppControl.EqItem eqItem13 = new AppControl.EqItem();
            AppControl.EqItem eqItem14 = new AppControl.EqItem();
            AppControl.EqItem eqItem15 = new AppControl.EqItem();
            AppControl.EqItem eqItem16 = new AppControl.EqItem();
            AppControl.EqItem eqItem17 = new AppControl.EqItem();
            AppControl.EqItem eqItem18 = new AppControl.EqItem();
            AppControl.EqItem eqItem19 = new AppControl.EqItem();
            AppControl.EqItem eqItem20 = new AppControl.EqItem();
            AppControl.EqItem eqItem21 = new AppControl.EqItem();
            AppControl.EqItem eqItem22 = new AppControl.EqItem();
            AppControl.EqItem eqItem23 = new AppControl.EqItem();
            AppControl.EqItem eqItem24 = new AppControl.EqItem();
            AppControl.EqItem eqItem25 = new AppControl.EqItem();
            AppControl.EqItem eqItem26 = new AppControl.EqItem();
            AppControl.EqItem eqItem27 = new AppControl.EqItem();
            AppControl.EqItem eqItem28 = new AppControl.EqItem();
            AppControl.EqItem eqItem29 = new AppControl.EqItem();
            AppControl.EqItem eqItem30 = new AppControl.EqItem();
            AppControl.EqItem eqItem31 = new AppControl.EqItem();
            AppControl.HlpItem hlpItem1 = new AppControl.HlpItem();
            AppControl.HlpItem hlpItem2 = new AppControl.HlpItem();
            this.myPanel3 = new AppControl.MyPanel();
            this.pnl = new AppControl.MyPanel();
            this.pnl_hl = new AppControl.MyPanel();
            this.LPF = new AppControl.MyHighLowTextBar();
            this.HPF = new AppControl.MyHighLowTextBar();
            this.myPanel1 = new AppControl.MyPanel();
            this.myLable9 = new AppControl.MyLable();
            this.myLable14 = new AppControl.MyLable();
            this.myLable15 = new AppControl.MyLable();
            this.myLable16 = new AppControl.MyLable();
            this.lbl_Bp = new AppControl.MyLable();
            this.myLable18 = new AppControl.MyLable();
            this.Line1 = new AppControl.MyLine();
            this.myLable2 = new AppControl.MyLable();
            this.myLable3 = new AppControl.MyLable();
            this.myLable4 = new AppControl.MyLable();
            this.myLable5 = new AppControl.MyLable();
            this.myLable6 = new AppControl.MyLable();
            this.myLable7 = new AppControl.MyLable();
            this.Line2 = new AppControl.MyLine();
            this.myLine1 = new AppControl.MyLine();
            this.myPanel4 = new AppControl.MyPanel();
            this.btn_Parm = new AppControl.MyBaseButton();
            this.myLine2 = new AppControl.MyLine();
            this.btn_Bp = new AppControl.MyBaseButton();
            this.btn_Rs = new AppControl.MyBaseButton();
            this.btn_Vb = new AppControl.MyBaseButton();
            this.myPanel2 = new AppControl.MyPanel();
            this.Eq = new AppControl.MyEqualizer();
            this.CMenu = new AppControl.MyContextMenuStrip();
            this.cm_CopyOutFilters = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_PasteOutFilters = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_ShowPhase = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_FiltersPreset = new System.Windows.Forms.ToolStripMenuItem();
            this.tmEq = new AppControl.MyTimer();
            this.tmHlp = new AppControl.MyTimer();
            this.myPanel3.SuspendLayout();
            this.pnl_hl.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.myPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).BeginInit();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Eq)).BeginInit();
            this.CMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmEq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).BeginInit();
            this.SuspendLayout();
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel3.Controls.Add(this.pnl);
            this.myPanel3.Controls.Add(this.pnl_hl);
            this.myPanel3.Controls.Add(this.myPanel1);
            this.myPanel3.Controls.Add(this.myLine1);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel3.Location = new System.Drawing.Point(0, 250);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel3.Size = new System.Drawing.Size(1004, 247);
            this.myPanel3.TabIndex = 5;
            // 
            // pnl
            // 
            this.pnl.AutoScroll = true;
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl.Location = new System.Drawing.Point(1, 44);
            this.pnl.MouseWheelScroll = false;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(1001, 136);
            this.pnl.TabIndex = 27;
            // 
            // pnl_hl
            // 
            this.pnl_hl.AutoScroll = true;
            this.pnl_hl.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.pnl_hl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_hl.Controls.Add(this.LPF);
            this.pnl_hl.Controls.Add(this.HPF);
            this.pnl_hl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_hl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_hl.Location = new System.Drawing.Point(1, 180);
            this.pnl_hl.MouseWheelScroll = true;
            this.pnl_hl.Name = "pnl_hl";
            this.pnl_hl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_hl.Size = new System.Drawing.Size(1001, 65);
            this.pnl_hl.TabIndex = 28;
            // 
            // LPF
            // 
            this.LPF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.LPF.BtnWidth = 65;
            this.LPF.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.LPF.ButtonFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LPF.ButtonFontColor = System.Drawing.SystemColors.ControlText;
            this.LPF.ButtonImage = true;
            this.LPF.BypassValue = ((byte)(0));
            this.LPF.ChangeValue = AppControl.MyHighLowTextBar.ChangeType.None;
            this.LPF.ChannelId = 1;
            this.LPF.ChannelName = "L";
            this.LPF.ControlIndex = null;
            this.LPF.FcValue = 0F;
            this.LPF.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.LPF.Location = new System.Drawing.Point(578, 2);
            this.LPF.MaxValue = 15F;
            this.LPF.MinValue = -40F;
            this.LPF.ModAddr = 0;
            this.LPF.Name = "LPF";
            this.LPF.ShowBtnBorder = true;
            this.LPF.ShowTracBar = false;
            this.LPF.ShowUpDown = true;
            this.LPF.Size = new System.Drawing.Size(385, 59);
            this.LPF.SlopeId = ((byte)(0));
            this.LPF.SlopeItems = new string[] {
        "Butter 12dB",
        "Bessel 12dB",
        "Linkwitz 12dB",
        "Butter 24dB",
        "Bessel 24dB",
        "Linkwitz 24dB"};
            this.LPF.SlopeValue = ((byte)(0));
            this.LPF.SlopeValues = null;
            this.LPF.SmallChange = 1F;
            this.LPF.TabIndex = 1;
            this.LPF.Text = "LPF";
            this.LPF.TextColor = System.Drawing.Color.DimGray;
            this.LPF.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.LPF.TickFrequency = 5;
            this.LPF.TickLargeStep = 1;
            this.LPF.TickStyle = System.Windows.Forms.TickStyle.None;
            this.LPF.TickType = AppControl.MyHighLowTextBar.TickMode.Normal;
            this.LPF.Unit = "Hz";
            this.LPF.ValueChanged += new System.EventHandler(this.tbr_HLpf_ValueChanged);
            this.LPF.UpDowClick += new System.EventHandler(this.tbr_HLpf_UpDowClick);
            // 
            // HPF
            // 
            this.HPF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.HPF.BtnWidth = 65;
            this.HPF.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.HPF.ButtonFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HPF.ButtonFontColor = System.Drawing.SystemColors.ControlText;
            this.HPF.ButtonImage = true;
            this.HPF.BypassValue = ((byte)(0));
            this.HPF.ChangeValue = AppControl.MyHighLowTextBar.ChangeType.None;
            this.HPF.ChannelId = 0;
            this.HPF.ChannelName = "H";
            this.HPF.ControlIndex = null;
            this.HPF.FcValue = 0F;
            this.HPF.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.HPF.Location = new System.Drawing.Point(46, 2);
            this.HPF.MaxValue = 15F;
            this.HPF.MinValue = -40F;
            this.HPF.ModAddr = 0;
            this.HPF.Name = "HPF";
            this.HPF.ShowBtnBorder = true;
            this.HPF.ShowTracBar = false;
            this.HPF.ShowUpDown = true;
            this.HPF.Size = new System.Drawing.Size(385, 59);
            this.HPF.SlopeId = ((byte)(0));
            this.HPF.SlopeItems = new string[] {
        "Butter 12dB",
        "Bessel 12dB",
        "Linkwitz 12dB",
        "Butter 24dB",
        "Bessel 24dB",
        "Linkwitz 24dB"};
            this.HPF.SlopeValue = ((byte)(0));
            this.HPF.SlopeValues = null;
            this.HPF.SmallChange = 1F;
            this.HPF.TabIndex = 0;
            this.HPF.Text = "HPF";
            this.HPF.TextColor = System.Drawing.Color.DimGray;
            this.HPF.TextFont = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.HPF.TickFrequency = 5;
            this.HPF.TickLargeStep = 1;
            this.HPF.TickStyle = System.Windows.Forms.TickStyle.None;
            this.HPF.TickType = AppControl.MyHighLowTextBar.TickMode.Normal;
            this.HPF.Unit = "Hz";
            this.HPF.ValueChanged += new System.EventHandler(this.tbr_HLpf_ValueChanged);
            this.HPF.UpDowClick += new System.EventHandler(this.tbr_HLpf_UpDowClick);
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Controls.Add(this.myLable9);
            this.myPanel1.Controls.Add(this.myLable14);
            this.myPanel1.Controls.Add(this.myLable15);
            this.myPanel1.Controls.Add(this.myLable16);
            this.myPanel1.Controls.Add(this.lbl_Bp);
            this.myPanel1.Controls.Add(this.myLable18);
            this.myPanel1.Controls.Add(this.Line1);
            this.myPanel1.Controls.Add(this.myLable2);
            this.myPanel1.Controls.Add(this.myLable3);
            this.myPanel1.Controls.Add(this.myLable4);
            this.myPanel1.Controls.Add(this.myLable5);
            this.myPanel1.Controls.Add(this.myLable6);
            this.myPanel1.Controls.Add(this.myLable7);
            this.myPanel1.Controls.Add(this.Line2);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Font = new System.Drawing.Font("宋体", 9F);
            this.myPanel1.Location = new System.Drawing.Point(1, 11);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(1001, 33);
            this.myPanel1.TabIndex = 26;
            // 
            // myLable9
            // 
            this.myLable9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable9.ForeColor = System.Drawing.Color.DimGray;
            this.myLable9.Location = new System.Drawing.Point(578, 4);
            this.myLable9.Name = "myLable9";
            this.myLable9.Size = new System.Drawing.Size(39, 14);
            this.myLable9.TabIndex = 37;
            this.myLable9.Text = "TYPE";
            this.myLable9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable9.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable14
            // 
            this.myLable14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable14.ForeColor = System.Drawing.Color.DimGray;
            this.myLable14.Location = new System.Drawing.Point(665, 4);
            this.myLable14.Name = "myLable14";
            this.myLable14.Size = new System.Drawing.Size(39, 14);
            this.myLable14.TabIndex = 38;
            this.myLable14.Tag = "";
            this.myLable14.Text = "FREQ";
            this.myLable14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable14.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable15
            // 
            this.myLable15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable15.ForeColor = System.Drawing.Color.DimGray;
            this.myLable15.Location = new System.Drawing.Point(760, 4);
            this.myLable15.Name = "myLable15";
            this.myLable15.Size = new System.Drawing.Size(35, 14);
            this.myLable15.TabIndex = 39;
            this.myLable15.Text = "Q";
            this.myLable15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable15.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable16
            // 
            this.myLable16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable16.ForeColor = System.Drawing.Color.DimGray;
            this.myLable16.Location = new System.Drawing.Point(842, 4);
            this.myLable16.Name = "myLable16";
            this.myLable16.Size = new System.Drawing.Size(39, 14);
            this.myLable16.TabIndex = 40;
            this.myLable16.Text = "GAIN";
            this.myLable16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable16.TextStyle = AppControl.TextStyle.Normal;
            // 
            // lbl_Bp
            // 
            this.lbl_Bp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Bp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Bp.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Bp.Location = new System.Drawing.Point(921, 4);
            this.lbl_Bp.Name = "lbl_Bp";
            this.lbl_Bp.Size = new System.Drawing.Size(55, 14);
            this.lbl_Bp.TabIndex = 41;
            this.lbl_Bp.Text = "BYPASS";
            this.lbl_Bp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Bp.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable18
            // 
            this.myLable18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myLable18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable18.ForeColor = System.Drawing.Color.DimGray;
            this.myLable18.Location = new System.Drawing.Point(532, 4);
            this.myLable18.Name = "myLable18";
            this.myLable18.Size = new System.Drawing.Size(40, 14);
            this.myLable18.TabIndex = 42;
            this.myLable18.Text = "No.";
            this.myLable18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable18.TextStyle = AppControl.TextStyle.Normal;
            // 
            // Line1
            // 
            this.Line1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.Line1.Location = new System.Drawing.Point(15, 21);
            this.Line1.Name = "Line1";
            this.Line1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.Line1.Size = new System.Drawing.Size(455, 10);
            this.Line1.TabIndex = 12;
            this.Line1.TabStop = false;
            // 
            // myLable2
            // 
            this.myLable2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable2.ForeColor = System.Drawing.Color.DimGray;
            this.myLable2.Location = new System.Drawing.Point(63, 4);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(39, 14);
            this.myLable2.TabIndex = 13;
            this.myLable2.Text = "TYPE";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable2.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable3
            // 
            this.myLable3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable3.ForeColor = System.Drawing.Color.DimGray;
            this.myLable3.Location = new System.Drawing.Point(153, 4);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(39, 14);
            this.myLable3.TabIndex = 14;
            this.myLable3.Tag = "";
            this.myLable3.Text = "FREQ";
            this.myLable3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable3.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable4
            // 
            this.myLable4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable4.ForeColor = System.Drawing.Color.DimGray;
            this.myLable4.Location = new System.Drawing.Point(244, 4);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new System.Drawing.Size(40, 14);
            this.myLable4.TabIndex = 15;
            this.myLable4.Text = "Q";
            this.myLable4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable4.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable5
            // 
            this.myLable5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable5.ForeColor = System.Drawing.Color.DimGray;
            this.myLable5.Location = new System.Drawing.Point(328, 4);
            this.myLable5.Name = "myLable5";
            this.myLable5.Size = new System.Drawing.Size(39, 14);
            this.myLable5.TabIndex = 16;
            this.myLable5.Text = "GAIN";
            this.myLable5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable5.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable6
            // 
            this.myLable6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable6.ForeColor = System.Drawing.Color.DimGray;
            this.myLable6.Location = new System.Drawing.Point(403, 4);
            this.myLable6.Name = "myLable6";
            this.myLable6.Size = new System.Drawing.Size(55, 14);
            this.myLable6.TabIndex = 17;
            this.myLable6.Text = "BYPASS";
            this.myLable6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable6.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLable7
            // 
            this.myLable7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable7.ForeColor = System.Drawing.Color.DimGray;
            this.myLable7.Location = new System.Drawing.Point(13, 4);
            this.myLable7.Name = "myLable7";
            this.myLable7.Size = new System.Drawing.Size(40, 14);
            this.myLable7.TabIndex = 18;
            this.myLable7.Text = "No.";
            this.myLable7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable7.TextStyle = AppControl.TextStyle.Normal;
            // 
            // Line2
            // 
            this.Line2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Line2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.Line2.Location = new System.Drawing.Point(534, 21);
            this.Line2.Name = "Line2";
            this.Line2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.Line2.Size = new System.Drawing.Size(455, 10);
            this.Line2.TabIndex = 19;
            this.Line2.TabStop = false;
            // 
            // myLine1
            // 
            this.myLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine1.Location = new System.Drawing.Point(1, 1);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(1001, 10);
            this.myLine1.TabIndex = 0;
            this.myLine1.TabStop = false;
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel4.Controls.Add(this.btn_Parm);
            this.myPanel4.Controls.Add(this.myLine2);
            this.myPanel4.Controls.Add(this.btn_Bp);
            this.myPanel4.Controls.Add(this.btn_Rs);
            this.myPanel4.Controls.Add(this.btn_Vb);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel4.Location = new System.Drawing.Point(0, 497);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel4.Size = new System.Drawing.Size(1004, 47);
            this.myPanel4.TabIndex = 6;
            // 
            // btn_Parm
            // 
            this.btn_Parm.Location = new System.Drawing.Point(660, 20);
            this.btn_Parm.Name = "btn_Parm";
            this.btn_Parm.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Parm.ShowNice = true;
            this.btn_Parm.Size = new System.Drawing.Size(101, 23);
            this.btn_Parm.TabIndex = 6;
            this.btn_Parm.Text = "Filters Preset";
            this.btn_Parm.UseVisualStyleBackColor = true;
            this.btn_Parm.Click += new System.EventHandler(this.cm_FiltersPreset_Click);
            // 
            // myLine2
            // 
            this.myLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.myLine2.Location = new System.Drawing.Point(1, 1);
            this.myLine2.Name = "myLine2";
            this.myLine2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine2.Size = new System.Drawing.Size(1001, 10);
            this.myLine2.TabIndex = 5;
            this.myLine2.TabStop = false;
            // 
            // btn_Bp
            // 
            this.btn_Bp.Location = new System.Drawing.Point(380, 20);
            this.btn_Bp.Name = "btn_Bp";
            this.btn_Bp.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Bp.ShowNice = true;
            this.btn_Bp.Size = new System.Drawing.Size(101, 23);
            this.btn_Bp.TabIndex = 1;
            this.btn_Bp.Text = "EQ Bypass";
            this.btn_Bp.UseVisualStyleBackColor = true;
            this.btn_Bp.Click += new System.EventHandler(this.btn_Bp_Click);
            // 
            // btn_Rs
            // 
            this.btn_Rs.Location = new System.Drawing.Point(240, 20);
            this.btn_Rs.Name = "btn_Rs";
            this.btn_Rs.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Rs.ShowNice = true;
            this.btn_Rs.Size = new System.Drawing.Size(101, 23);
            this.btn_Rs.TabIndex = 0;
            this.btn_Rs.Text = "EQ Reset";
            this.btn_Rs.UseVisualStyleBackColor = true;
            this.btn_Rs.Click += new System.EventHandler(this.btn_Rs_Click);
            // 
            // btn_Vb
            // 
            this.btn_Vb.Location = new System.Drawing.Point(520, 20);
            this.btn_Vb.Name = "btn_Vb";
            this.btn_Vb.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Vb.ShowNice = true;
            this.btn_Vb.Size = new System.Drawing.Size(101, 23);
            this.btn_Vb.TabIndex = 2;
            this.btn_Vb.Text = "EQ Visible";
            this.btn_Vb.UseVisualStyleBackColor = true;
            this.btn_Vb.Click += new System.EventHandler(this.btn_Vb_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel2.Controls.Add(this.Eq);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.Size = new System.Drawing.Size(1004, 250);
            this.myPanel2.TabIndex = 4;
            // 
            // Eq
            // 
            this.Eq.ActiveItemColor = System.Drawing.Color.Yellow;
            this.Eq.AllByPass = false;
            this.Eq.AllVisible = true;
            this.Eq.BackColor = System.Drawing.Color.Black;
            this.Eq.BrightLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.Eq.BtnTextFont = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Eq.CurrEqIndex = 0;
            this.Eq.DarkLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.Eq.DecCount = 12;
            this.Eq.Dock = System.Windows.Forms.DockStyle.Fill;
            eqItem1.BackColor = System.Drawing.Color.Gold;
            eqItem1.Bypass = ((byte)(0));
            eqItem1.EqIndex = 0;
            eqItem1.Fc = ((uint)(0u));
            eqItem1.Gain = 0F;
            eqItem1.HoverImage = null;
            eqItem1.IsSelect = false;
            eqItem1.MouseState = AppControl.ControlState.Normal;
            eqItem1.Name = "0";
            eqItem1.NorImage = null;
            eqItem1.Q = 0F;
            eqItem1.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem1.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem1.Rectangle")));
            eqItem1.SelectedHoverImage = null;
            eqItem1.SelectedImage = null;
            eqItem1.Tag = null;
            eqItem1.Text = "1";
            eqItem1.Type = ((byte)(0));
            eqItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(157)))), ((int)(((byte)(2)))));
            eqItem2.Bypass = ((byte)(0));
            eqItem2.EqIndex = 1;
            eqItem2.Fc = ((uint)(0u));
            eqItem2.Gain = 0F;
            eqItem2.HoverImage = null;
            eqItem2.IsSelect = false;
            eqItem2.MouseState = AppControl.ControlState.Normal;
            eqItem2.Name = "1";
            eqItem2.NorImage = null;
            eqItem2.Q = 0F;
            eqItem2.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem2.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem2.Rectangle")));
            eqItem2.SelectedHoverImage = null;
            eqItem2.SelectedImage = null;
            eqItem2.Tag = null;
            eqItem2.Text = "2";
            eqItem2.Type = ((byte)(0));
            eqItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            eqItem3.Bypass = ((byte)(0));
            eqItem3.EqIndex = 2;
            eqItem3.Fc = ((uint)(0u));
            eqItem3.Gain = 0F;
            eqItem3.HoverImage = null;
            eqItem3.IsSelect = false;
            eqItem3.MouseState = AppControl.ControlState.Normal;
            eqItem3.Name = "2";
            eqItem3.NorImage = null;
            eqItem3.Q = 0F;
            eqItem3.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem3.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem3.Rectangle")));
            eqItem3.SelectedHoverImage = null;
            eqItem3.SelectedImage = null;
            eqItem3.Tag = null;
            eqItem3.Text = "3";
            eqItem3.Type = ((byte)(0));
            eqItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(188)))), ((int)(((byte)(132)))));
            eqItem4.Bypass = ((byte)(0));
            eqItem4.EqIndex = 3;
            eqItem4.Fc = ((uint)(0u));
            eqItem4.Gain = 0F;
            eqItem4.HoverImage = null;
            eqItem4.IsSelect = false;
            eqItem4.MouseState = AppControl.ControlState.Normal;
            eqItem4.Name = "3";
            eqItem4.NorImage = null;
            eqItem4.Q = 0F;
            eqItem4.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem4.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem4.Rectangle")));
            eqItem4.SelectedHoverImage = null;
            eqItem4.SelectedImage = null;
            eqItem4.Tag = null;
            eqItem4.Text = "4";
            eqItem4.Type = ((byte)(0));
            eqItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            eqItem5.Bypass = ((byte)(0));
            eqItem5.EqIndex = 4;
            eqItem5.Fc = ((uint)(0u));
            eqItem5.Gain = 0F;
            eqItem5.HoverImage = null;
            eqItem5.IsSelect = false;
            eqItem5.MouseState = AppControl.ControlState.Normal;
            eqItem5.Name = "4";
            eqItem5.NorImage = null;
            eqItem5.Q = 0F;
            eqItem5.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem5.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem5.Rectangle")));
            eqItem5.SelectedHoverImage = null;
            eqItem5.SelectedImage = null;
            eqItem5.Tag = null;
            eqItem5.Text = "5";
            eqItem5.Type = ((byte)(0));
            eqItem6.Bypass = ((byte)(0));
            eqItem6.EqIndex = 5;
            eqItem6.Fc = ((uint)(0u));
            eqItem6.Gain = 0F;
            eqItem6.HoverImage = null;
            eqItem6.IsSelect = false;
            eqItem6.MouseState = AppControl.ControlState.Normal;
            eqItem6.Name = "5";
            eqItem6.NorImage = null;
            eqItem6.Q = 0F;
            eqItem6.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem6.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem6.Rectangle")));
            eqItem6.SelectedHoverImage = null;
            eqItem6.SelectedImage = null;
            eqItem6.Tag = null;
            eqItem6.Text = "6";
            eqItem6.Type = ((byte)(0));
            eqItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(165)))), ((int)(((byte)(216)))));
            eqItem7.Bypass = ((byte)(0));
            eqItem7.EqIndex = 6;
            eqItem7.Fc = ((uint)(0u));
            eqItem7.Gain = 0F;
            eqItem7.HoverImage = null;
            eqItem7.IsSelect = false;
            eqItem7.MouseState = AppControl.ControlState.Normal;
            eqItem7.Name = "6";
            eqItem7.NorImage = null;
            eqItem7.Q = 0F;
            eqItem7.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem7.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem7.Rectangle")));
            eqItem7.SelectedHoverImage = null;
            eqItem7.SelectedImage = null;
            eqItem7.Tag = null;
            eqItem7.Text = "7";
            eqItem7.Type = ((byte)(0));
            eqItem8.BackColor = System.Drawing.Color.SpringGreen;
            eqItem8.Bypass = ((byte)(0));
            eqItem8.EqIndex = 7;
            eqItem8.Fc = ((uint)(0u));
            eqItem8.Gain = 0F;
            eqItem8.HoverImage = null;
            eqItem8.IsSelect = false;
            eqItem8.MouseState = AppControl.ControlState.Normal;
            eqItem8.Name = "7";
            eqItem8.NorImage = null;
            eqItem8.Q = 0F;
            eqItem8.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem8.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem8.Rectangle")));
            eqItem8.SelectedHoverImage = null;
            eqItem8.SelectedImage = null;
            eqItem8.Tag = null;
            eqItem8.Text = "8";
            eqItem8.Type = ((byte)(0));
            eqItem9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(121)))), ((int)(((byte)(60)))));
            eqItem9.Bypass = ((byte)(0));
            eqItem9.EqIndex = 8;
            eqItem9.Fc = ((uint)(0u));
            eqItem9.Gain = 0F;
            eqItem9.HoverImage = null;
            eqItem9.IsSelect = false;
            eqItem9.MouseState = AppControl.ControlState.Normal;
            eqItem9.Name = "8";
            eqItem9.NorImage = null;
            eqItem9.Q = 0F;
            eqItem9.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem9.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem9.Rectangle")));
            eqItem9.SelectedHoverImage = null;
            eqItem9.SelectedImage = null;
            eqItem9.Tag = null;
            eqItem9.Text = "9";
            eqItem9.Type = ((byte)(0));
            eqItem10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            eqItem10.Bypass = ((byte)(0));
            eqItem10.EqIndex = 9;
            eqItem10.Fc = ((uint)(0u));
            eqItem10.Gain = 0F;
            eqItem10.HoverImage = null;
            eqItem10.IsSelect = false;
            eqItem10.MouseState = AppControl.ControlState.Normal;
            eqItem10.Name = "9";
            eqItem10.NorImage = null;
            eqItem10.Q = 0F;
            eqItem10.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem10.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem10.Rectangle")));
            eqItem10.SelectedHoverImage = null;
            eqItem10.SelectedImage = null;
            eqItem10.Tag = null;
            eqItem10.Text = "10";
            eqItem10.Type = ((byte)(0));
            eqItem11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(116)))), ((int)(((byte)(132)))));
            eqItem11.Bypass = ((byte)(0));
            eqItem11.EqIndex = 10;
            eqItem11.Fc = ((uint)(0u));
            eqItem11.Gain = 0F;
            eqItem11.HoverImage = null;
            eqItem11.IsSelect = false;
            eqItem11.MouseState = AppControl.ControlState.Normal;
            eqItem11.Name = "10";
            eqItem11.NorImage = null;
            eqItem11.Q = 0F;
            eqItem11.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem11.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem11.Rectangle")));
            eqItem11.SelectedHoverImage = null;
            eqItem11.SelectedImage = null;
            eqItem11.Tag = null;
            eqItem11.Text = "11";
            eqItem11.Type = ((byte)(0));
            eqItem12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            eqItem12.Bypass = ((byte)(0));
            eqItem12.EqIndex = 11;
            eqItem12.Fc = ((uint)(0u));
            eqItem12.Gain = 0F;
            eqItem12.HoverImage = null;
            eqItem12.IsSelect = false;
            eqItem12.MouseState = AppControl.ControlState.Normal;
            eqItem12.Name = "11";
            eqItem12.NorImage = null;
            eqItem12.Q = 0F;
            eqItem12.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem12.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem12.Rectangle")));
            eqItem12.SelectedHoverImage = null;
            eqItem12.SelectedImage = null;
            eqItem12.Tag = null;
            eqItem12.Text = "12";
            eqItem12.Type = ((byte)(0));
            eqItem13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            eqItem13.Bypass = ((byte)(0));
            eqItem13.EqIndex = 12;
            eqItem13.Fc = ((uint)(0u));
            eqItem13.Gain = 0F;
            eqItem13.HoverImage = null;
            eqItem13.IsSelect = false;
            eqItem13.MouseState = AppControl.ControlState.Normal;
            eqItem13.Name = "12";
            eqItem13.NorImage = null;
            eqItem13.Q = 0F;
            eqItem13.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem13.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem13.Rectangle")));
            eqItem13.SelectedHoverImage = null;
            eqItem13.SelectedImage = null;
            eqItem13.Tag = null;
            eqItem13.Text = "13";
            eqItem13.Type = ((byte)(0));
            eqItem14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(244)))), ((int)(((byte)(45)))));
            eqItem14.Bypass = ((byte)(0));
            eqItem14.EqIndex = 13;
            eqItem14.Fc = ((uint)(0u));
            eqItem14.Gain = 0F;
            eqItem14.HoverImage = null;
            eqItem14.IsSelect = false;
            eqItem14.MouseState = AppControl.ControlState.Normal;
            eqItem14.Name = "13";
            eqItem14.NorImage = null;
            eqItem14.Q = 0F;
            eqItem14.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem14.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem14.Rectangle")));
            eqItem14.SelectedHoverImage = null;
            eqItem14.SelectedImage = null;
            eqItem14.Tag = null;
            eqItem14.Text = "14";
            eqItem14.Type = ((byte)(0));
            eqItem15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(106)))), ((int)(((byte)(167)))));
            eqItem15.Bypass = ((byte)(0));
            eqItem15.EqIndex = 14;
            eqItem15.Fc = ((uint)(0u));
            eqItem15.Gain = 0F;
            eqItem15.HoverImage = null;
            eqItem15.IsSelect = false;
            eqItem15.MouseState = AppControl.ControlState.Normal;
            eqItem15.Name = "14";
            eqItem15.NorImage = null;
            eqItem15.Q = 0F;
            eqItem15.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem15.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem15.Rectangle")));
            eqItem15.SelectedHoverImage = null;
            eqItem15.SelectedImage = null;
            eqItem15.Tag = null;
            eqItem15.Text = "15";
            eqItem15.Type = ((byte)(0));
            eqItem16.BackColor = System.Drawing.Color.Gold;
            eqItem16.Bypass = ((byte)(0));
            eqItem16.EqIndex = 15;
            eqItem16.Fc = ((uint)(0u));
            eqItem16.Gain = 0F;
            eqItem16.HoverImage = null;
            eqItem16.IsSelect = false;
            eqItem16.MouseState = AppControl.ControlState.Normal;
            eqItem16.Name = "15";
            eqItem16.NorImage = null;
            eqItem16.Q = 0F;
            eqItem16.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem16.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem16.Rectangle")));
            eqItem16.SelectedHoverImage = null;
            eqItem16.SelectedImage = null;
            eqItem16.Tag = null;
            eqItem16.Text = "16";
            eqItem16.Type = ((byte)(0));
            eqItem17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(157)))), ((int)(((byte)(2)))));
            eqItem17.Bypass = ((byte)(0));
            eqItem17.EqIndex = 16;
            eqItem17.Fc = ((uint)(0u));
            eqItem17.Gain = 0F;
            eqItem17.HoverImage = null;
            eqItem17.IsSelect = false;
            eqItem17.MouseState = AppControl.ControlState.Normal;
            eqItem17.Name = "16";
            eqItem17.NorImage = null;
            eqItem17.Q = 0F;
            eqItem17.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem17.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem17.Rectangle")));
            eqItem17.SelectedHoverImage = null;
            eqItem17.SelectedImage = null;
            eqItem17.Tag = null;
            eqItem17.Text = "17";
            eqItem17.Type = ((byte)(0));
            eqItem18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            eqItem18.Bypass = ((byte)(0));
            eqItem18.EqIndex = 17;
            eqItem18.Fc = ((uint)(0u));
            eqItem18.Gain = 0F;
            eqItem18.HoverImage = null;
            eqItem18.IsSelect = false;
            eqItem18.MouseState = AppControl.ControlState.Normal;
            eqItem18.Name = "17";
            eqItem18.NorImage = null;
            eqItem18.Q = 0F;
            eqItem18.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem18.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem18.Rectangle")));
            eqItem18.SelectedHoverImage = null;
            eqItem18.SelectedImage = null;
            eqItem18.Tag = null;
            eqItem18.Text = "18";
            eqItem18.Type = ((byte)(0));
            eqItem19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(188)))), ((int)(((byte)(132)))));
            eqItem19.Bypass = ((byte)(0));
            eqItem19.EqIndex = 18;
            eqItem19.Fc = ((uint)(0u));
            eqItem19.Gain = 0F;
            eqItem19.HoverImage = null;
            eqItem19.IsSelect = false;
            eqItem19.MouseState = AppControl.ControlState.Normal;
            eqItem19.Name = "18";
            eqItem19.NorImage = null;
            eqItem19.Q = 0F;
            eqItem19.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem19.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem19.Rectangle")));
            eqItem19.SelectedHoverImage = null;
            eqItem19.SelectedImage = null;
            eqItem19.Tag = null;
            eqItem19.Text = "19";
            eqItem19.Type = ((byte)(0));
            eqItem20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            eqItem20.Bypass = ((byte)(0));
            eqItem20.EqIndex = 19;
            eqItem20.Fc = ((uint)(0u));
            eqItem20.Gain = 0F;
            eqItem20.HoverImage = null;
            eqItem20.IsSelect = false;
            eqItem20.MouseState = AppControl.ControlState.Normal;
            eqItem20.Name = "19";
            eqItem20.NorImage = null;
            eqItem20.Q = 0F;
            eqItem20.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem20.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem20.Rectangle")));
            eqItem20.SelectedHoverImage = null;
            eqItem20.SelectedImage = null;
            eqItem20.Tag = null;
            eqItem20.Text = "20";
            eqItem20.Type = ((byte)(0));
            eqItem21.Bypass = ((byte)(0));
            eqItem21.EqIndex = 20;
            eqItem21.Fc = ((uint)(0u));
            eqItem21.Gain = 0F;
            eqItem21.HoverImage = null;
            eqItem21.IsSelect = false;
            eqItem21.MouseState = AppControl.ControlState.Normal;
            eqItem21.Name = "20";
            eqItem21.NorImage = null;
            eqItem21.Q = 0F;
            eqItem21.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem21.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem21.Rectangle")));
            eqItem21.SelectedHoverImage = null;
            eqItem21.SelectedImage = null;
            eqItem21.Tag = null;
            eqItem21.Text = "21";
            eqItem21.Type = ((byte)(0));
            eqItem22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(165)))), ((int)(((byte)(216)))));
            eqItem22.Bypass = ((byte)(0));
            eqItem22.EqIndex = 21;
            eqItem22.Fc = ((uint)(0u));
            eqItem22.Gain = 0F;
            eqItem22.HoverImage = null;
            eqItem22.IsSelect = false;
            eqItem22.MouseState = AppControl.ControlState.Normal;
            eqItem22.Name = "21";
            eqItem22.NorImage = null;
            eqItem22.Q = 0F;
            eqItem22.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem22.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem22.Rectangle")));
            eqItem22.SelectedHoverImage = null;
            eqItem22.SelectedImage = null;
            eqItem22.Tag = null;
            eqItem22.Text = "22";
            eqItem22.Type = ((byte)(0));
            eqItem23.BackColor = System.Drawing.Color.SpringGreen;
            eqItem23.Bypass = ((byte)(0));
            eqItem23.EqIndex = 22;
            eqItem23.Fc = ((uint)(0u));
            eqItem23.Gain = 0F;
            eqItem23.HoverImage = null;
            eqItem23.IsSelect = false;
            eqItem23.MouseState = AppControl.ControlState.Normal;
            eqItem23.Name = "22";
            eqItem23.NorImage = null;
            eqItem23.Q = 0F;
            eqItem23.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem23.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem23.Rectangle")));
            eqItem23.SelectedHoverImage = null;
            eqItem23.SelectedImage = null;
            eqItem23.Tag = null;
            eqItem23.Text = "23";
            eqItem23.Type = ((byte)(0));
            eqItem24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(121)))), ((int)(((byte)(60)))));
            eqItem24.Bypass = ((byte)(0));
            eqItem24.EqIndex = 23;
            eqItem24.Fc = ((uint)(0u));
            eqItem24.Gain = 0F;
            eqItem24.HoverImage = null;
            eqItem24.IsSelect = false;
            eqItem24.MouseState = AppControl.ControlState.Normal;
            eqItem24.Name = "23";
            eqItem24.NorImage = null;
            eqItem24.Q = 0F;
            eqItem24.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem24.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem24.Rectangle")));
            eqItem24.SelectedHoverImage = null;
            eqItem24.SelectedImage = null;
            eqItem24.Tag = null;
            eqItem24.Text = "24";
            eqItem24.Type = ((byte)(0));
            eqItem25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            eqItem25.Bypass = ((byte)(0));
            eqItem25.EqIndex = 24;
            eqItem25.Fc = ((uint)(0u));
            eqItem25.Gain = 0F;
            eqItem25.HoverImage = null;
            eqItem25.IsSelect = false;
            eqItem25.MouseState = AppControl.ControlState.Normal;
            eqItem25.Name = "24";
            eqItem25.NorImage = null;
            eqItem25.Q = 0F;
            eqItem25.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem25.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem25.Rectangle")));
            eqItem25.SelectedHoverImage = null;
            eqItem25.SelectedImage = null;
            eqItem25.Tag = null;
            eqItem25.Text = "25";
            eqItem25.Type = ((byte)(0));
            eqItem26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(116)))), ((int)(((byte)(132)))));
            eqItem26.Bypass = ((byte)(0));
            eqItem26.EqIndex = 25;
            eqItem26.Fc = ((uint)(0u));
            eqItem26.Gain = 0F;
            eqItem26.HoverImage = null;
            eqItem26.IsSelect = false;
            eqItem26.MouseState = AppControl.ControlState.Normal;
            eqItem26.Name = "25";
            eqItem26.NorImage = null;
            eqItem26.Q = 0F;
            eqItem26.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem26.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem26.Rectangle")));
            eqItem26.SelectedHoverImage = null;
            eqItem26.SelectedImage = null;
            eqItem26.Tag = null;
            eqItem26.Text = "26";
            eqItem26.Type = ((byte)(0));
            eqItem27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            eqItem27.Bypass = ((byte)(0));
            eqItem27.EqIndex = 26;
            eqItem27.Fc = ((uint)(0u));
            eqItem27.Gain = 0F;
            eqItem27.HoverImage = null;
            eqItem27.IsSelect = false;
            eqItem27.MouseState = AppControl.ControlState.Normal;
            eqItem27.Name = "26";
            eqItem27.NorImage = null;
            eqItem27.Q = 0F;
            eqItem27.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem27.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem27.Rectangle")));
            eqItem27.SelectedHoverImage = null;
            eqItem27.SelectedImage = null;
            eqItem27.Tag = null;
            eqItem27.Text = "27";
            eqItem27.Type = ((byte)(0));
            eqItem28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            eqItem28.Bypass = ((byte)(0));
            eqItem28.EqIndex = 27;
            eqItem28.Fc = ((uint)(0u));
            eqItem28.Gain = 0F;
            eqItem28.HoverImage = null;
            eqItem28.IsSelect = false;
            eqItem28.MouseState = AppControl.ControlState.Normal;
            eqItem28.Name = "27";
            eqItem28.NorImage = null;
            eqItem28.Q = 0F;
            eqItem28.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem28.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem28.Rectangle")));
            eqItem28.SelectedHoverImage = null;
            eqItem28.SelectedImage = null;
            eqItem28.Tag = null;
            eqItem28.Text = "28";
            eqItem28.Type = ((byte)(0));
            eqItem29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(244)))), ((int)(((byte)(45)))));
            eqItem29.Bypass = ((byte)(0));
            eqItem29.EqIndex = 28;
            eqItem29.Fc = ((uint)(0u));
            eqItem29.Gain = 0F;
            eqItem29.HoverImage = null;
            eqItem29.IsSelect = false;
            eqItem29.MouseState = AppControl.ControlState.Normal;
            eqItem29.Name = "28";
            eqItem29.NorImage = null;
            eqItem29.Q = 0F;
            eqItem29.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem29.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem29.Rectangle")));
            eqItem29.SelectedHoverImage = null;
            eqItem29.SelectedImage = null;
            eqItem29.Tag = null;
            eqItem29.Text = "29";
            eqItem29.Type = ((byte)(0));
            eqItem30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(106)))), ((int)(((byte)(167)))));
            eqItem30.Bypass = ((byte)(0));
            eqItem30.EqIndex = 29;
            eqItem30.Fc = ((uint)(0u));
            eqItem30.Gain = 0F;
            eqItem30.HoverImage = null;
            eqItem30.IsSelect = false;
            eqItem30.MouseState = AppControl.ControlState.Normal;
            eqItem30.Name = "29";
            eqItem30.NorImage = null;
            eqItem30.Q = 0F;
            eqItem30.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem30.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem30.Rectangle")));
            eqItem30.SelectedHoverImage = null;
            eqItem30.SelectedImage = null;
            eqItem30.Tag = null;
            eqItem30.Text = "30";
            eqItem30.Type = ((byte)(0));
            eqItem31.BackColor = System.Drawing.Color.Gold;
            eqItem31.Bypass = ((byte)(0));
            eqItem31.EqIndex = 30;
            eqItem31.Fc = ((uint)(0u));
            eqItem31.Gain = 0F;
            eqItem31.HoverImage = null;
            eqItem31.IsSelect = false;
            eqItem31.MouseState = AppControl.ControlState.Normal;
            eqItem31.Name = "30";
            eqItem31.NorImage = null;
            eqItem31.Q = 0F;
            eqItem31.Rectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            eqItem31.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem31.Rectangle")));
            eqItem31.SelectedHoverImage = null;
            eqItem31.SelectedImage = null;
            eqItem31.Tag = null;
            eqItem31.Text = "31";
            eqItem31.Type = ((byte)(0));
            this.Eq.EqItems.Add(eqItem1);
            this.Eq.EqItems.Add(eqItem2);
            this.Eq.EqItems.Add(eqItem3);
            this.Eq.EqItems.Add(eqItem4);
            this.Eq.EqItems.Add(eqItem5);
            this.Eq.EqItems.Add(eqItem6);
            this.Eq.EqItems.Add(eqItem7);
            this.Eq.EqItems.Add(eqItem8);
            this.Eq.EqItems.Add(eqItem9);
            this.Eq.EqItems.Add(eqItem10);
            this.Eq.EqItems.Add(eqItem11);
            this.Eq.EqItems.Add(eqItem12);
            this.Eq.EqItems.Add(eqItem13);
            this.Eq.EqItems.Add(eqItem14);
            this.Eq.EqItems.Add(eqItem15);
            this.Eq.EqItems.Add(eqItem16);
            this.Eq.EqItems.Add(eqItem17);
            this.Eq.EqItems.Add(eqItem18);
            this.Eq.EqItems.Add(eqItem19);
            this.Eq.EqItems.Add(eqItem20);
            this.Eq.EqItems.Add(eqItem21);
            this.Eq.EqItems.Add(eqItem22);
            this.Eq.EqItems.Add(eqItem23);
            this.Eq.EqItems.Add(eqItem24);
            this.Eq.EqItems.Add(eqItem25);
            this.Eq.EqItems.Add(eqItem26);
            this.Eq.EqItems.Add(eqItem27);
            this.Eq.EqItems.Add(eqItem28);
            this.Eq.EqItems.Add(eqItem29);
            this.Eq.EqItems.Add(eqItem30);
            this.Eq.EqItems.Add(eqItem31);
            this.Eq.EqItemSize = new System.Drawing.Size(18, 18);
            this.Eq.FcPlaces = ((byte)(0));
            this.Eq.Font = new System.Drawing.Font("宋体", 8.5F);
            this.Eq.FontColor = System.Drawing.SystemColors.ControlText;
            this.Eq.FormStyle = AppControl.MyEqualizer.EqStyle.Normal;
            hlpItem1.BackColor = System.Drawing.Color.Gold;
            hlpItem1.Enable = ((byte)(0));
            hlpItem1.Fc = ((ushort)(0));
            hlpItem1.HlpIndex = 0;
            hlpItem1.HorL = "H";
            hlpItem1.IsSelect = false;
            hlpItem1.MouseState = AppControl.ControlState.Normal;
            hlpItem1.Name = "0_H";
            hlpItem1.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("hlpItem1.Rectangle")));
            hlpItem1.Slope = ((byte)(0));
            hlpItem1.Tag = null;
            hlpItem1.Text = "H";
            hlpItem1.Type = ((byte)(0));
            hlpItem1.Visible = true;
            hlpItem2.BackColor = System.Drawing.Color.Gold;
            hlpItem2.Enable = ((byte)(0));
            hlpItem2.Fc = ((ushort)(0));
            hlpItem2.HlpIndex = 0;
            hlpItem2.HorL = "L";
            hlpItem2.IsSelect = false;
            hlpItem2.MouseState = AppControl.ControlState.Normal;
            hlpItem2.Name = "0_L";
            hlpItem2.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("hlpItem2.Rectangle")));
            hlpItem2.Slope = ((byte)(0));
            hlpItem2.Tag = null;
            hlpItem2.Text = "L";
            hlpItem2.Type = ((byte)(0));
            hlpItem2.Visible = true;
            this.Eq.HlpItems.Add(hlpItem1);
            this.Eq.HlpItems.Add(hlpItem2);
            this.Eq.HlpItemSize = new System.Drawing.Size(22, 22);
            this.Eq.IsDrawText = true;
            this.Eq.ItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(210)))), ((int)(((byte)(216)))));
            this.Eq.ItemDiffColor = true;
            this.Eq.Location = new System.Drawing.Point(1, 1);
            this.Eq.MainCurveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(100)))), ((int)(((byte)(0)))));
            this.Eq.MaxGain = 15;
            this.Eq.MaxTickGain = 18;
            this.Eq.MinGain = -15;
            this.Eq.MinTickGain = -18;
            this.Eq.Name = "Eq";
            this.Eq.PeqBtnColorList = ((System.Collections.Generic.List<System.Drawing.Color>)(resources.GetObject("Eq.PeqBtnColorList")));
            this.Eq.SelectedHlpIndex = 0;
            this.Eq.SelectType = AppControl.MyEqualizer.Select.Single;
            this.Eq.ShowLockMenu = true;
            this.Eq.ShowPhase = false;
            this.Eq.Size = new System.Drawing.Size(1001, 247);
            this.Eq.SteptGain = 3;
            this.Eq.TabIndex = 0;
            this.Eq.TableBottom = 20F;
            this.Eq.TableLeft = 50F;
            this.Eq.TableRight = 15F;
            this.Eq.TableTop = 20F;
            this.Eq.TabStop = false;
            this.Eq.TextFont = new System.Drawing.Font("Arial", 8F);
            this.Eq.TickColor = System.Drawing.Color.Yellow;
            this.Eq.TickStept = 2;
            this.Eq.PeqMoved += new System.EventHandler(this.Eq_PeqMoved);
            this.Eq.HlpMoved += new System.EventHandler(this.Eq_HlpMoved);
            this.Eq.EqPressed += new System.EventHandler(this.Eq_EqPressed);
            this.Eq.HlpMouseUp += new System.EventHandler(this.Eq_HlpMouseUp);
            this.Eq.EqMouseUp += new System.EventHandler(this.Eq_EqMouseUp);
            this.Eq.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Eq_MouseUp);
            // 
            // CMenu
            // 
            this.CMenu.Arrow = System.Drawing.Color.Black;
            this.CMenu.Back = System.Drawing.Color.White;
            this.CMenu.BackRadius = 4;
            this.CMenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.CMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.CMenu.Fore = System.Drawing.Color.Black;
            this.CMenu.HoverFore = System.Drawing.Color.White;
            this.CMenu.ItemAnamorphosis = false;
            this.CMenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.ItemBorderShow = true;
            this.CMenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.ItemRadius = 4;
            this.CMenu.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.CMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cm_CopyOutFilters,
            this.cm_PasteOutFilters,
            this.cm_ShowPhase,
            this.cm_FiltersPreset});
            this.CMenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.CMenu.Name = "Menu";
            this.CMenu.RadiusStyle = AppControl.RoundStyle.None;
            this.CMenu.Size = new System.Drawing.Size(190, 92);
            this.CMenu.TitleAnamorphosis = true;
            this.CMenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.CMenu.TitleRadius = 4;
            this.CMenu.TitleRadiusStyle = AppControl.RoundStyle.None;
            this.CMenu.Opening += new System.ComponentModel.CancelEventHandler(this.CMenu_Opening);
            // 
            // cm_CopyOutFilters
            // 
            this.cm_CopyOutFilters.Name = "cm_CopyOutFilters";
            this.cm_CopyOutFilters.Size = new System.Drawing.Size(189, 22);
            this.cm_CopyOutFilters.Text = "Copy Output Filters";
            this.cm_CopyOutFilters.Click += new System.EventHandler(this.cm_CopyOutFilters_Click);
            // 
            // cm_PasteOutFilters
            // 
            this.cm_PasteOutFilters.Enabled = false;
            this.cm_PasteOutFilters.Name = "cm_PasteOutFilters";
            this.cm_PasteOutFilters.Size = new System.Drawing.Size(189, 22);
            this.cm_PasteOutFilters.Text = "Paste Output Filters";
            this.cm_PasteOutFilters.Click += new System.EventHandler(this.cm_PasteOutFilters_Click);
            // 
            // cm_ShowPhase
            // 
            this.cm_ShowPhase.Name = "cm_ShowPhase";
            this.cm_ShowPhase.Size = new System.Drawing.Size(189, 22);
            this.cm_ShowPhase.Text = "Phase Response";
            this.cm_ShowPhase.Click += new System.EventHandler(this.cm_ShowPhase_Click);
            // 
            // cm_FiltersPreset
            // 
            this.cm_FiltersPreset.Name = "cm_FiltersPreset";
            this.cm_FiltersPreset.Size = new System.Drawing.Size(189, 22);
            this.cm_FiltersPreset.Text = "Filters Preset";
            this.cm_FiltersPreset.Click += new System.EventHandler(this.cm_FiltersPreset_Click);
            // 
            // tmEq
            // 
            this.tmEq.Channel = null;
            this.tmEq.EqIndex = 0;
            this.tmEq.HlpfType = null;
            this.tmEq.Interval = 150D;
            this.tmEq.SynchronizingObject = this;
            this.tmEq.Tag = null;
            // 
            // tmHlp
            // 
            this.tmHlp.Channel = null;
            this.tmHlp.EqIndex = 0;
            this.tmHlp.HlpfType = null;
            this.tmHlp.Interval = 150D;
            this.tmHlp.SynchronizingObject = this;
            this.tmHlp.Tag = null;
            // 
            // FrmOutEq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(1004, 544);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.myPanel4);
            this.Controls.Add(this.myPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOutEq";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OutputEqualizer";
            this.myPanel3.ResumeLayout(false);
            this.pnl_hl.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.myPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).EndInit();
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Eq)).EndInit();
            this.CMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tmEq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyBaseButton btn_Vb;
        private AppControl.MyBaseButton btn_Bp;
        private AppControl.MyBaseButton btn_Rs;
        private AppControl.MyLable myLable2;
        private AppControl.MyLine Line1;
        private AppControl.MyLine Line2;
        private AppControl.MyLable myLable7;
        private AppControl.MyLable myLable6;
        private AppControl.MyLable myLable5;
        private AppControl.MyLable myLable4;
        private AppControl.MyLable myLable3;
        private AppControl.MyPanel myPanel1;
        private AppControl.MyPanel pnl;
        private AppControl.MyPanel pnl_hl;
        private AppControl.MyHighLowTextBar HPF;
        private AppControl.MyHighLowTextBar LPF;
        private AppControl.MyPanel myPanel2;
        private AppControl.MyPanel myPanel3;
        private AppControl.MyLine myLine1;
        private AppControl.MyPanel myPanel4;
        private AppControl.MyLine myLine2;
        public AppControl.MyContextMenuStrip CMenu;
        private System.Windows.Forms.ToolStripMenuItem cm_CopyOutFilters;
        private System.Windows.Forms.ToolStripMenuItem cm_PasteOutFilters;
        private AppControl.MyTimer tmEq;
        private AppControl.MyTimer tmHlp;
        private System.Windows.Forms.ToolStripMenuItem cm_ShowPhase;
        private System.Windows.Forms.ToolStripMenuItem cm_FiltersPreset;
        private AppControl.MyLable myLable9;
        private AppControl.MyLable myLable14;
        private AppControl.MyLable myLable15;
        private AppControl.MyLable myLable16;
        private AppControl.MyLable lbl_Bp;
        private AppControl.MyLable myLable18;
        private AppControl.MyBaseButton btn_Parm;
        private AppControl.MyEqualizer Eq;
    }
}

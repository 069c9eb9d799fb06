namespace AppClient
{
    partial class FrmNetGroupa
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNetGroupa));
            this.pnl = new AppControl.MyPanel();
            this.datagrid = new AppControl.MyDataGrid();
            this.xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Device = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel1 = new AppControl.MyPanel();
            this.myPanel3 = new AppControl.MyPanel();
            this.pnl_In = new AppControl.MyPanel();
            this.fp_In = new System.Windows.Forms.FlowLayoutPanel();
            this.myPanel6 = new AppControl.MyPanel();
            this.btn_InDel = new AppControl.MyBaseButton();
            this.btn_InAdd = new AppControl.MyBaseButton();
            this.myPanel2 = new AppControl.MyPanel();
            this.pnl_InSource = new AppControl.MyPanel();
            this.myLable1 = new AppControl.MyLable();
            this.myPanel5 = new AppControl.MyPanel();
            this.myLine1 = new AppControl.MyLine();
            this.chk_InSelectAll = new AppControl.MyCheckBox();
            this.myPanel7 = new AppControl.MyPanel();
            this.pnl_Out = new AppControl.MyPanel();
            this.fp_Out = new System.Windows.Forms.FlowLayoutPanel();
            this.myPanel9 = new AppControl.MyPanel();
            this.btn_OutDel = new AppControl.MyBaseButton();
            this.btn_OutAdd = new AppControl.MyBaseButton();
            this.myPanel10 = new AppControl.MyPanel();
            this.pnl_OutSource = new AppControl.MyPanel();
            this.myPanel8 = new AppControl.MyPanel();
            this.myLine2 = new AppControl.MyLine();
            this.chk_OutSelectAll = new AppControl.MyCheckBox();
            this.myLable2 = new AppControl.MyLable();
            this.myPanel4 = new AppControl.MyPanel();
            this.btn_Close = new AppControl.MyBaseButton();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.myPanel11 = new AppControl.MyPanel();
            this.myPanel12 = new AppControl.MyPanel();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.pnl_In.SuspendLayout();
            this.myPanel6.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.myPanel7.SuspendLayout();
            this.pnl_Out.SuspendLayout();
            this.myPanel9.SuspendLayout();
            this.myPanel10.SuspendLayout();
            this.myPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).BeginInit();
            this.myPanel4.SuspendLayout();
            this.myPanel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.datagrid);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(3, 3);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(227, 529);
            this.pnl.TabIndex = 5;
            // 
            // datagrid
            // 
            this.datagrid.AllowUserToAddRows = false;
            this.datagrid.AllowUserToDeleteRows = false;
            this.datagrid.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.datagrid.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.datagrid.BackgroundColor = System.Drawing.Color.White;
            this.datagrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.datagrid.ColumnHeadersHeight = 24;
            this.datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.datagrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xh,
            this.id,
            this.guid,
            this.Device});
            this.datagrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagrid.Location = new System.Drawing.Point(3, 3);
            this.datagrid.Name = "datagrid";
            this.datagrid.RowHeadersVisible = false;
            this.datagrid.RowTemplate.Height = 23;
            this.datagrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagrid.Size = new System.Drawing.Size(220, 522);
            this.datagrid.TabIndex = 0;
            this.datagrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagrid_CellClick);
            // 
            // xh
            // 
            this.xh.DataPropertyName = "xh";
            this.xh.HeaderText = "No.";
            this.xh.Name = "xh";
            this.xh.Visible = false;
            this.xh.Width = 40;
            // 
            // id
            // 
            this.id.DataPropertyName = "addr";
            this.id.HeaderText = "ID";
            this.id.Name = "id";
            this.id.Width = 40;
            // 
            // guid
            // 
            this.guid.DataPropertyName = "guid";
            this.guid.HeaderText = "guid";
            this.guid.Name = "guid";
            this.guid.Visible = false;
            // 
            // Device
            // 
            this.Device.DataPropertyName = "devname";
            this.Device.HeaderText = "Device";
            this.Device.Name = "Device";
            this.Device.Width = 160;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.pnl);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel1.Location = new System.Drawing.Point(8, 25);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(234, 536);
            this.myPanel1.TabIndex = 6;
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel3.Controls.Add(this.pnl_In);
            this.myPanel3.Controls.Add(this.myPanel6);
            this.myPanel3.Controls.Add(this.myPanel2);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel3.Location = new System.Drawing.Point(242, 25);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel3.Size = new System.Drawing.Size(681, 270);
            this.myPanel3.TabIndex = 8;
            // 
            // pnl_In
            // 
            this.pnl_In.AutoScroll = true;
            this.pnl_In.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_In.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_In.Controls.Add(this.fp_In);
            this.pnl_In.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_In.Location = new System.Drawing.Point(189, 3);
            this.pnl_In.MouseWheelScroll = true;
            this.pnl_In.Name = "pnl_In";
            this.pnl_In.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_In.Size = new System.Drawing.Size(488, 263);
            this.pnl_In.TabIndex = 11;
            // 
            // fp_In
            // 
            this.fp_In.AutoScroll = true;
            this.fp_In.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fp_In.Location = new System.Drawing.Point(3, 3);
            this.fp_In.Name = "fp_In";
            this.fp_In.Size = new System.Drawing.Size(481, 256);
            this.fp_In.TabIndex = 0;
            // 
            // myPanel6
            // 
            this.myPanel6.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel6.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel6.Controls.Add(this.btn_InDel);
            this.myPanel6.Controls.Add(this.btn_InAdd);
            this.myPanel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel6.Location = new System.Drawing.Point(148, 3);
            this.myPanel6.MouseWheelScroll = true;
            this.myPanel6.Name = "myPanel6";
            this.myPanel6.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel6.Size = new System.Drawing.Size(41, 263);
            this.myPanel6.TabIndex = 12;
            // 
            // btn_InDel
            // 
            this.btn_InDel.Enabled = false;
            this.btn_InDel.Location = new System.Drawing.Point(3, 134);
            this.btn_InDel.Name = "btn_InDel";
            this.btn_InDel.RoundStyle = AppControl.RoundStyle.None;
            this.btn_InDel.ShowNice = true;
            this.btn_InDel.Size = new System.Drawing.Size(34, 28);
            this.btn_InDel.TabIndex = 5;
            this.btn_InDel.Text = "<<";
            this.btn_InDel.UseVisualStyleBackColor = true;
            this.btn_InDel.Click += new System.EventHandler(this.btn_InDel_Click);
            // 
            // btn_InAdd
            // 
            this.btn_InAdd.Enabled = false;
            this.btn_InAdd.Location = new System.Drawing.Point(3, 100);
            this.btn_InAdd.Name = "btn_InAdd";
            this.btn_InAdd.RoundStyle = AppControl.RoundStyle.None;
            this.btn_InAdd.ShowNice = true;
            this.btn_InAdd.Size = new System.Drawing.Size(34, 28);
            this.btn_InAdd.TabIndex = 4;
            this.btn_InAdd.Text = ">>";
            this.btn_InAdd.UseVisualStyleBackColor = true;
            this.btn_InAdd.Click += new System.EventHandler(this.btn_InAdd_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel2.Controls.Add(this.pnl_InSource);
            this.myPanel2.Controls.Add(this.myLable1);
            this.myPanel2.Controls.Add(this.myPanel5);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel2.Location = new System.Drawing.Point(3, 3);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel2.Size = new System.Drawing.Size(145, 263);
            this.myPanel2.TabIndex = 9;
            // 
            // pnl_InSource
            // 
            this.pnl_InSource.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.pnl_InSource.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_InSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_InSource.Location = new System.Drawing.Point(3, 26);
            this.pnl_InSource.MouseWheelScroll = true;
            this.pnl_InSource.Name = "pnl_InSource";
            this.pnl_InSource.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_InSource.Size = new System.Drawing.Size(138, 207);
            this.pnl_InSource.TabIndex = 10;
            // 
            // myLable1
            // 
            this.myLable1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.myLable1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable1.Location = new System.Drawing.Point(3, 3);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(138, 23);
            this.myLable1.TabIndex = 0;
            this.myLable1.Text = "Input Channels";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myPanel5
            // 
            this.myPanel5.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel5.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel5.Controls.Add(this.myLine1);
            this.myPanel5.Controls.Add(this.chk_InSelectAll);
            this.myPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel5.Location = new System.Drawing.Point(3, 233);
            this.myPanel5.MouseWheelScroll = true;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel5.Size = new System.Drawing.Size(138, 26);
            this.myPanel5.TabIndex = 11;
            // 
            // myLine1
            // 
            this.myLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine1.LineColor = System.Drawing.Color.Blue;
            this.myLine1.Location = new System.Drawing.Point(3, 3);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(131, 2);
            this.myLine1.TabIndex = 1;
            this.myLine1.TabStop = false;
            // 
            // chk_InSelectAll
            // 
            this.chk_InSelectAll.AutoSize = true;
            this.chk_InSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chk_InSelectAll.Location = new System.Drawing.Point(5, 8);
            this.chk_InSelectAll.Name = "chk_InSelectAll";
            this.chk_InSelectAll.Size = new System.Drawing.Size(84, 16);
            this.chk_InSelectAll.TabIndex = 0;
            this.chk_InSelectAll.Text = "Select All";
            this.chk_InSelectAll.UseVisualStyleBackColor = false;
            this.chk_InSelectAll.CheckedChanged += new System.EventHandler(this.chk_InSelectAll_CheckedChanged);
            // 
            // myPanel7
            // 
            this.myPanel7.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel7.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel7.Controls.Add(this.pnl_Out);
            this.myPanel7.Controls.Add(this.myPanel9);
            this.myPanel7.Controls.Add(this.myPanel10);
            this.myPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel7.Location = new System.Drawing.Point(242, 295);
            this.myPanel7.MouseWheelScroll = true;
            this.myPanel7.Name = "myPanel7";
            this.myPanel7.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel7.Size = new System.Drawing.Size(681, 266);
            this.myPanel7.TabIndex = 9;
            // 
            // pnl_Out
            // 
            this.pnl_Out.AutoScroll = true;
            this.pnl_Out.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_Out.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Out.Controls.Add(this.fp_Out);
            this.pnl_Out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Out.Location = new System.Drawing.Point(189, 3);
            this.pnl_Out.MouseWheelScroll = true;
            this.pnl_Out.Name = "pnl_Out";
            this.pnl_Out.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Out.Size = new System.Drawing.Size(488, 259);
            this.pnl_Out.TabIndex = 11;
            // 
            // fp_Out
            // 
            this.fp_Out.AutoScroll = true;
            this.fp_Out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fp_Out.Location = new System.Drawing.Point(3, 3);
            this.fp_Out.Name = "fp_Out";
            this.fp_Out.Size = new System.Drawing.Size(481, 252);
            this.fp_Out.TabIndex = 1;
            // 
            // myPanel9
            // 
            this.myPanel9.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel9.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel9.Controls.Add(this.btn_OutDel);
            this.myPanel9.Controls.Add(this.btn_OutAdd);
            this.myPanel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel9.Location = new System.Drawing.Point(148, 3);
            this.myPanel9.MouseWheelScroll = true;
            this.myPanel9.Name = "myPanel9";
            this.myPanel9.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel9.Size = new System.Drawing.Size(41, 259);
            this.myPanel9.TabIndex = 12;
            // 
            // btn_OutDel
            // 
            this.btn_OutDel.Enabled = false;
            this.btn_OutDel.Location = new System.Drawing.Point(3, 132);
            this.btn_OutDel.Name = "btn_OutDel";
            this.btn_OutDel.RoundStyle = AppControl.RoundStyle.None;
            this.btn_OutDel.ShowNice = true;
            this.btn_OutDel.Size = new System.Drawing.Size(34, 28);
            this.btn_OutDel.TabIndex = 7;
            this.btn_OutDel.Text = "<<";
            this.btn_OutDel.UseVisualStyleBackColor = true;
            this.btn_OutDel.Click += new System.EventHandler(this.btn_OutDel_Click);
            // 
            // btn_OutAdd
            // 
            this.btn_OutAdd.Enabled = false;
            this.btn_OutAdd.Location = new System.Drawing.Point(3, 98);
            this.btn_OutAdd.Name = "btn_OutAdd";
            this.btn_OutAdd.RoundStyle = AppControl.RoundStyle.None;
            this.btn_OutAdd.ShowNice = true;
            this.btn_OutAdd.Size = new System.Drawing.Size(34, 28);
            this.btn_OutAdd.TabIndex = 6;
            this.btn_OutAdd.Text = ">>";
            this.btn_OutAdd.UseVisualStyleBackColor = true;
            this.btn_OutAdd.Click += new System.EventHandler(this.btn_OutAdd_Click);
            // 
            // myPanel10
            // 
            this.myPanel10.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel10.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel10.Controls.Add(this.pnl_OutSource);
            this.myPanel10.Controls.Add(this.myPanel8);
            this.myPanel10.Controls.Add(this.myLable2);
            this.myPanel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel10.Location = new System.Drawing.Point(3, 3);
            this.myPanel10.MouseWheelScroll = true;
            this.myPanel10.Name = "myPanel10";
            this.myPanel10.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel10.Size = new System.Drawing.Size(145, 259);
            this.myPanel10.TabIndex = 9;
            // 
            // pnl_OutSource
            // 
            this.pnl_OutSource.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.pnl_OutSource.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_OutSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_OutSource.Location = new System.Drawing.Point(3, 26);
            this.pnl_OutSource.MouseWheelScroll = true;
            this.pnl_OutSource.Name = "pnl_OutSource";
            this.pnl_OutSource.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_OutSource.Size = new System.Drawing.Size(138, 203);
            this.pnl_OutSource.TabIndex = 10;
            // 
            // myPanel8
            // 
            this.myPanel8.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel8.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel8.Controls.Add(this.myLine2);
            this.myPanel8.Controls.Add(this.chk_OutSelectAll);
            this.myPanel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel8.Location = new System.Drawing.Point(3, 229);
            this.myPanel8.MouseWheelScroll = true;
            this.myPanel8.Name = "myPanel8";
            this.myPanel8.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel8.Size = new System.Drawing.Size(138, 26);
            this.myPanel8.TabIndex = 12;
            // 
            // myLine2
            // 
            this.myLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLine2.LineColor = System.Drawing.Color.Blue;
            this.myLine2.Location = new System.Drawing.Point(3, 3);
            this.myLine2.Name = "myLine2";
            this.myLine2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine2.Size = new System.Drawing.Size(131, 2);
            this.myLine2.TabIndex = 1;
            this.myLine2.TabStop = false;
            // 
            // chk_OutSelectAll
            // 
            this.chk_OutSelectAll.AutoSize = true;
            this.chk_OutSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chk_OutSelectAll.Location = new System.Drawing.Point(5, 8);
            this.chk_OutSelectAll.Name = "chk_OutSelectAll";
            this.chk_OutSelectAll.Size = new System.Drawing.Size(84, 16);
            this.chk_OutSelectAll.TabIndex = 0;
            this.chk_OutSelectAll.Text = "Select All";
            this.chk_OutSelectAll.UseVisualStyleBackColor = false;
            this.chk_OutSelectAll.CheckedChanged += new System.EventHandler(this.chk_OutSelectAll_CheckedChanged);
            // 
            // myLable2
            // 
            this.myLable2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.myLable2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable2.Location = new System.Drawing.Point(3, 3);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(138, 23);
            this.myLable2.TabIndex = 0;
            this.myLable2.Text = "Output Channels";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable2.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myPanel4
            // 
            this.myPanel4.AutoScroll = true;
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel4.Controls.Add(this.myPanel11);
            this.myPanel4.Controls.Add(this.myPanel12);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel4.Location = new System.Drawing.Point(8, 561);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel4.Size = new System.Drawing.Size(915, 46);
            this.myPanel4.TabIndex = 12;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(147, 8);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ok.Location = new System.Drawing.Point(22, 8);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // myPanel11
            // 
            this.myPanel11.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel11.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel11.Location = new System.Drawing.Point(3, 3);
            this.myPanel11.MouseWheelScroll = true;
            this.myPanel11.Name = "myPanel11";
            this.myPanel11.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel11.Size = new System.Drawing.Size(663, 39);
            this.myPanel11.TabIndex = 11;
            // 
            // myPanel12
            // 
            this.myPanel12.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.myPanel12.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel12.Controls.Add(this.btn_Ok);
            this.myPanel12.Controls.Add(this.btn_Close);
            this.myPanel12.Dock = System.Windows.Forms.DockStyle.Right;
            this.myPanel12.Location = new System.Drawing.Point(666, 3);
            this.myPanel12.MouseWheelScroll = true;
            this.myPanel12.Name = "myPanel12";
            this.myPanel12.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel12.Size = new System.Drawing.Size(245, 39);
            this.myPanel12.TabIndex = 12;
            // 
            // FrmNetGroupa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(931, 615);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.myPanel7);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myPanel4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNetGroupa";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create a networking group";
            this.Load += new System.EventHandler(this.FrmNetGroupa_Load);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.pnl_In.ResumeLayout(false);
            this.myPanel6.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel5.ResumeLayout(false);
            this.myPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.myPanel7.ResumeLayout(false);
            this.pnl_Out.ResumeLayout(false);
            this.myPanel9.ResumeLayout(false);
            this.myPanel10.ResumeLayout(false);
            this.myPanel8.ResumeLayout(false);
            this.myPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).EndInit();
            this.myPanel4.ResumeLayout(false);
            this.myPanel12.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyPanel pnl;
        private AppControl.MyDataGrid datagrid;
        private AppControl.MyPanel myPanel1;
        private AppControl.MyPanel myPanel3;
        private AppControl.MyPanel myPanel2;
        private AppControl.MyLable myLable1;
        private AppControl.MyPanel pnl_InSource;
        private AppControl.MyPanel myPanel6;
        private AppControl.MyPanel pnl_In;
        private AppControl.MyPanel myPanel7;
        private AppControl.MyPanel pnl_Out;
        private AppControl.MyPanel myPanel9;
        private AppControl.MyPanel myPanel10;
        private AppControl.MyPanel pnl_OutSource;
        private AppControl.MyLable myLable2;
        private AppControl.MyBaseButton btn_InDel;
        private AppControl.MyBaseButton btn_InAdd;
        private AppControl.MyBaseButton btn_OutDel;
        private AppControl.MyBaseButton btn_OutAdd;
        private AppControl.MyPanel myPanel4;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyBaseButton btn_Ok;
        private System.Windows.Forms.FlowLayoutPanel fp_In;
        private System.Windows.Forms.FlowLayoutPanel fp_Out;
        private System.Windows.Forms.DataGridViewTextBoxColumn xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Device;
        private AppControl.MyPanel myPanel5;
        private AppControl.MyLine myLine1;
        private AppControl.MyCheckBox chk_InSelectAll;
        private AppControl.MyPanel myPanel8;
        private AppControl.MyLine myLine2;
        private AppControl.MyCheckBox chk_OutSelectAll;
        private AppControl.MyPanel myPanel11;
        private AppControl.MyPanel myPanel12;
    }
}

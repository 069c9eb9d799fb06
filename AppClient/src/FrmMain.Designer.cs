namespace AppClient
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ms = new System.Windows.Forms.MenuStrip();
            this.mi_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.line1 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Unit = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_AddUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Send = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Aarhive = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Route = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_ChannelCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_InEq = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_OutEq = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_NetGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Set = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Port = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Color = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Edition = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_About = new System.Windows.Forms.ToolStripMenuItem();
            this.tv = new System.Windows.Forms.TreeView();
            this.ss = new System.Windows.Forms.StatusStrip();
            this.lbl_Port = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_Baud = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_Connect = new System.Windows.Forms.ToolStripStatusLabel();
            this.ms.SuspendLayout();
            this.ss.SuspendLayout();
            this.SuspendLayout();
            // 
            // ms
            // 
            this.ms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_File,
            this.mi_Unit,
            this.mi_Set,
            this.mi_Help});
            this.ms.Location = new System.Drawing.Point(10, 30);
            this.ms.Name = "ms";
            this.ms.Size = new System.Drawing.Size(1004, 25);
            this.ms.TabIndex = 0;
            // 
            // mi_File
            // 
            this.mi_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_Open,
            this.mi_Save,
            this.mi_SaveAs,
            this.line1,
            this.mi_Exit});
            this.mi_File.Name = "mi_File";
            this.mi_File.Text = "File";
            // 
            // mi_Open
            // 
            this.mi_Open.Name = "mi_Open";
            this.mi_Open.Text = "Open...";
            this.mi_Open.Click += new System.EventHandler(this.mi_Open_Click);
            // 
            // mi_Save
            // 
            this.mi_Save.Name = "mi_Save";
            this.mi_Save.Text = "Save";
            this.mi_Save.Click += new System.EventHandler(this.mi_Save_Click);
            // 
            // mi_SaveAs
            // 
            this.mi_SaveAs.Name = "mi_SaveAs";
            this.mi_SaveAs.Text = "Save As...";
            this.mi_SaveAs.Click += new System.EventHandler(this.mi_SaveAs_Click);
            // 
            // line1
            // 
            this.line1.Name = "line1";
            // 
            // mi_Exit
            // 
            this.mi_Exit.Name = "mi_Exit";
            this.mi_Exit.Text = "Exit";
            this.mi_Exit.Click += new System.EventHandler(this.mi_Exit_Click);
            // 
            // mi_Unit
            // 
            this.mi_Unit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_AddUnit,
            this.mi_Send,
            this.mi_Aarhive,
            this.mi_Route,
            this.mi_ChannelCopy,
            this.mi_InEq,
            this.mi_OutEq,
            this.mi_NetGroup});
            this.mi_Unit.Name = "mi_Unit";
            this.mi_Unit.Text = "Unit";
            // 
            // mi_AddUnit
            // 
            this.mi_AddUnit.Name = "mi_AddUnit";
            this.mi_AddUnit.Text = "Add Units...";
            this.mi_AddUnit.Click += new System.EventHandler(this.mi_AddUnit_Click);
            // 
            // mi_Send
            // 
            this.mi_Send.Name = "mi_Send";
            this.mi_Send.Text = "Connect...";
            this.mi_Send.Click += new System.EventHandler(this.mi_Send_Click);
            // 
            // mi_Aarhive
            // 
            this.mi_Aarhive.Name = "mi_Aarhive";
            this.mi_Aarhive.Text = "Presets...";
            this.mi_Aarhive.Click += new System.EventHandler(this.mi_Aarhive_Click);
            // 
            // mi_Route
            // 
            this.mi_Route.Name = "mi_Route";
            this.mi_Route.Text = "Routing...";
            this.mi_Route.Click += new System.EventHandler(this.mi_Route_Click);
            // 
            // mi_ChannelCopy
            // 
            this.mi_ChannelCopy.Name = "mi_ChannelCopy";
            this.mi_ChannelCopy.Text = "Channel Copy...";
            this.mi_ChannelCopy.Click += new System.EventHandler(this.mi_ChannelCopy_Click);
            // 
            // mi_InEq
            // 
            this.mi_InEq.Name = "mi_InEq";
            this.mi_InEq.Text = "Input PEQ...";
            this.mi_InEq.Click += new System.EventHandler(this.mi_InEq_Click);
            // 
            // mi_OutEq
            // 
            this.mi_OutEq.Name = "mi_OutEq";
            this.mi_OutEq.Text = "Output PEQ...";
            this.mi_OutEq.Click += new System.EventHandler(this.mi_OutEq_Click);
            // 
            // mi_NetGroup
            // 
            this.mi_NetGroup.Name = "mi_NetGroup";
            this.mi_NetGroup.Text = "Networking Group...";
            this.mi_NetGroup.Click += new System.EventHandler(this.mi_NetGroup_Click);
            // 
            // mi_Set
            // 
            this.mi_Set.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_Port,
            this.mi_Color,
            this.mi_Edition});
            this.mi_Set.Name = "mi_Set";
            this.mi_Set.Text = "Settings";
            // 
            // mi_Port
            // 
            this.mi_Port.Name = "mi_Port";
            this.mi_Port.Text = "Serial Port...";
            this.mi_Port.Click += new System.EventHandler(this.mi_Port_Click);
            // 
            // mi_Color
            // 
            this.mi_Color.Name = "mi_Color";
            this.mi_Color.Text = "Colour...";
            this.mi_Color.Click += new System.EventHandler(this.mi_Color_Click);
            // 
            // mi_Edition
            // 
            this.mi_Edition.Name = "mi_Edition";
            this.mi_Edition.Text = "Edition...";
            this.mi_Edition.Click += new System.EventHandler(this.mi_Edition_Click);
            // 
            // mi_Help
            // 
            this.mi_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_About});
            this.mi_Help.Name = "mi_Help";
            this.mi_Help.Text = "Help";
            // 
            // mi_About
            // 
            this.mi_About.Name = "mi_About";
            this.mi_About.Text = "About...";
            this.mi_About.Click += new System.EventHandler(this.mi_About_Click);
            // 
            // tv
            // 
            this.tv.Dock = System.Windows.Forms.DockStyle.Left;
            this.tv.HideSelection = false;
            this.tv.Location = new System.Drawing.Point(10, 55);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(180, 633);
            this.tv.TabIndex = 1;
            this.tv.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_NodeMouseClick);
            // 
            // ss
            // 
            this.ss.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_Port,
            this.lbl_Baud,
            this.lbl_Connect});
            this.ss.Location = new System.Drawing.Point(10, 688);
            this.ss.Name = "ss";
            this.ss.Size = new System.Drawing.Size(1004, 22);
            this.ss.TabIndex = 2;
            // 
            // lbl_Port
            // 
            this.lbl_Port.Name = "lbl_Port";
            // 
            // lbl_Baud
            // 
            this.lbl_Baud.Name = "lbl_Baud";
            // 
            // lbl_Connect
            // 
            this.lbl_Connect.Name = "lbl_Connect";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.tv);
            this.Controls.Add(this.ss);
            this.Controls.Add(this.ms);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.ms;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DSP Control";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ms.ResumeLayout(false);
            this.ms.PerformLayout();
            this.ss.ResumeLayout(false);
            this.ss.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip ms;
        private System.Windows.Forms.ToolStripMenuItem mi_File;
        private System.Windows.Forms.ToolStripMenuItem mi_Open;
        private System.Windows.Forms.ToolStripMenuItem mi_Save;
        private System.Windows.Forms.ToolStripMenuItem mi_SaveAs;
        private System.Windows.Forms.ToolStripSeparator line1;
        private System.Windows.Forms.ToolStripMenuItem mi_Exit;
        private System.Windows.Forms.ToolStripMenuItem mi_Unit;
        private System.Windows.Forms.ToolStripMenuItem mi_AddUnit;
        private System.Windows.Forms.ToolStripMenuItem mi_Send;
        private System.Windows.Forms.ToolStripMenuItem mi_Aarhive;
        private System.Windows.Forms.ToolStripMenuItem mi_Route;
        private System.Windows.Forms.ToolStripMenuItem mi_ChannelCopy;
        private System.Windows.Forms.ToolStripMenuItem mi_InEq;
        private System.Windows.Forms.ToolStripMenuItem mi_OutEq;
        protected System.Windows.Forms.ToolStripMenuItem mi_NetGroup;
        private System.Windows.Forms.ToolStripMenuItem mi_Set;
        private System.Windows.Forms.ToolStripMenuItem mi_Port;
        private System.Windows.Forms.ToolStripMenuItem mi_Color;
        private System.Windows.Forms.ToolStripMenuItem mi_Edition;
        private System.Windows.Forms.ToolStripMenuItem mi_Help;
        private System.Windows.Forms.ToolStripMenuItem mi_About;
        /// <summary>
        /// 设备树，节点以设备guid为键
        /// </summary>
        public System.Windows.Forms.TreeView tv;
        private System.Windows.Forms.StatusStrip ss;
        private System.Windows.Forms.ToolStripStatusLabel lbl_Port;
        private System.Windows.Forms.ToolStripStatusLabel lbl_Baud;
        private System.Windows.Forms.ToolStripStatusLabel lbl_Connect;
    }
}

namespace AppClient
{
    partial class FrmLanguageSet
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnl = new AppControl.MyPanel();
            this.datagrid = new AppControl.MyDataGrid();
            this.cname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tptext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbltext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel2 = new AppControl.MyPanel();
            this.btn_Save = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).BeginInit();
            this.myPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.datagrid);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(10, 30);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(844, 575);
            this.pnl.TabIndex = 0;
            // 
            // datagrid
            // 
            this.datagrid.AllowUserToAddRows = false;
            this.datagrid.AllowUserToDeleteRows = false;
            this.datagrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.datagrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.datagrid.BackgroundColor = System.Drawing.Color.White;
            this.datagrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.datagrid.ColumnHeadersHeight = 24;
            this.datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.datagrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cname,
            this.ctype,
            this.ctext,
            this.tptext,
            this.lbltext});
            this.datagrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagrid.Location = new System.Drawing.Point(3, 3);
            this.datagrid.MultiSelect = false;
            this.datagrid.Name = "datagrid";
            this.datagrid.RowHeadersVisible = false;
            this.datagrid.RowTemplate.Height = 23;
            this.datagrid.Size = new System.Drawing.Size(838, 569);
            this.datagrid.TabIndex = 0;
            // 
            // cname
            // 
            this.cname.DataPropertyName = "cname";
            this.cname.Frozen = true;
            this.cname.HeaderText = "控件名";
            this.cname.Name = "cname";
            this.cname.ReadOnly = true;
            this.cname.Width = 130;
            // 
            // ctype
            // 
            this.ctype.DataPropertyName = "ctype";
            this.ctype.HeaderText = "类型";
            this.ctype.Name = "ctype";
            this.ctype.ReadOnly = true;
            // 
            // ctext
            // 
            this.ctext.DataPropertyName = "ctext";
            this.ctext.HeaderText = "文本";
            this.ctext.Name = "ctext";
            this.ctext.Width = 260;
            // 
            // tptext
            // 
            this.tptext.DataPropertyName = "tptext";
            this.tptext.HeaderText = "提示";
            this.tptext.Name = "tptext";
            this.tptext.Width = 160;
            // 
            // lbltext
            // 
            this.lbltext.DataPropertyName = "lbltext";
            this.lbltext.HeaderText = "标签文本";
            this.lbltext.Name = "lbltext";
            this.lbltext.Width = 160;
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.FixedSingle;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel2.Controls.Add(this.btn_Save);
            this.myPanel2.Controls.Add(this.btn_Close);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.myPanel2.Location = new System.Drawing.Point(854, 30);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel2.Size = new System.Drawing.Size(155, 575);
            this.myPanel2.TabIndex = 1;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(9, 6);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Save.ShowNice = true;
            this.btn_Save.Size = new System.Drawing.Size(139, 23);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(9, 37);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(139, 23);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "关闭";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FrmLanguageSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(1019, 615);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.myPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLanguageSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "窗体语言设置";
            this.Load += new System.EventHandler(this.FrmLanguageSet_Load);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).EndInit();
            this.myPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private AppControl.MyPanel pnl;
        private AppControl.MyDataGrid datagrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctype;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctext;
        private System.Windows.Forms.DataGridViewTextBoxColumn tptext;
        private System.Windows.Forms.DataGridViewTextBoxColumn lbltext;
        private AppControl.MyPanel myPanel2;
        private AppControl.MyBaseButton btn_Save;
        private AppControl.MyBaseButton btn_Close;
    }
}

namespace AppClient
{
    partial class FrmPeqList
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_List = new AppControl.MyButtonList();
            this.pnl = new AppControl.MyPanel();
            this.SuspendLayout();
            // 
            // btn_List
            // 
            this.btn_List.BackColor = System.Drawing.Color.Transparent;
            this.btn_List.BorderColor = System.Drawing.Color.FromArgb(200, 255, 255, 255);
            this.btn_List.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_List.ItemSize = new System.Drawing.Size(90, 25);
            this.btn_List.ItemSpace = 1;
            this.btn_List.Location = new System.Drawing.Point(0, 0);
            this.btn_List.Name = "btn_List";
            this.btn_List.NormalColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.btn_List.RoundStyle = AppControl.RoundStyle.Top;
            this.btn_List.SelectColor = System.Drawing.Color.FromArgb(50, 208, 50);
            this.btn_List.Size = new System.Drawing.Size(1004, 31);
            this.btn_List.TabIndex = 0;
            this.btn_List.ButtonClick += new System.EventHandler(this.btn_List_ButtonClick);
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 31);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(1004, 544);
            this.pnl.TabIndex = 1;
            // 
            // FrmPeqList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(1004, 575);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.btn_List);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPeqList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PEQ";
            this.ResumeLayout(false);
        }

        #endregion

        private AppControl.MyButtonList btn_List;
        private AppControl.MyPanel pnl;
    }
}

namespace AppClient
{
    partial class FrmGain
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
            this.pnl = new AppControl.MyPanel();
            this.tm = new AppControl.MyTimer();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(1004, 575);
            this.pnl.TabIndex = 0;
            // 
            // tm
            // 
            this.tm.Channel = null;
            this.tm.EqIndex = 0;
            this.tm.HlpfType = "0";
            this.tm.Interval = 150;
            this.tm.SynchronizingObject = this;
            this.tm.Tag = null;
            // 
            // FrmGain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(1004, 575);
            this.Controls.Add(this.pnl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gain";
            this.Load += new System.EventHandler(this.FrmGain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tm)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private AppControl.MyPanel pnl;
        private AppControl.MyTimer tm;
    }
}

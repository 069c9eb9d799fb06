using System;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    partial class FrmRoutea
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRoutea));
            this.pnl_Route = new AppControl.MyPanel();
            this.SuspendLayout();
            // 
            // pnl_Route
            // 
            this.pnl_Route.Border3DStyle = AppControl.MyPanel.BorderMode.None;
            this.pnl_Route.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_Route.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Route.Location = new System.Drawing.Point(0, 0);
            this.pnl_Route.Name = "pnl_Route";
            this.pnl_Route.Size = new System.Drawing.Size(660, 392);
            this.pnl_Route.TabIndex = 1;
            // 
            // FrmRoutea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(660, 392);
            this.Controls.Add(this.pnl_Route);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRoutea";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New DA3024A";
            this.Load += new System.EventHandler(this.FrmRoutea_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyPanel pnl_Route;
    }
}

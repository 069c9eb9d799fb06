using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    partial class FrmSend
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSend));
            this.btn_SelectAll = new AppControl.MyBaseButton();
            this.btn_SendSettings = new AppControl.MyBaseButton();
            this.pnl = new AppControl.MyPanel();
            this.pnl_dev = new AppControl.MyPanel();
            this.btn_JustCennect = new AppControl.MyBaseButton();
            this.myLine1 = new AppControl.MyLine();
            this.pBar = new AppControl.MyProgressBar();
            this.myPanel1 = new AppControl.MyPanel();
            this.txt = new System.Windows.Forms.RichTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_SelectAll
            // 
            this.btn_SelectAll.Location = new System.Drawing.Point(19, 393);
            this.btn_SelectAll.Name = "btn_SelectAll";
            this.btn_SelectAll.RoundStyle = AppControl.RoundStyle.None;
            this.btn_SelectAll.ShowNice = true;
            this.btn_SelectAll.Size = new System.Drawing.Size(96, 23);
            this.btn_SelectAll.TabIndex = 2;
            this.btn_SelectAll.Text = "Select All";
            this.btn_SelectAll.UseVisualStyleBackColor = true;
            this.btn_SelectAll.Click += new System.EventHandler(this.btn_SelectAll_Click);
            // 
            // btn_SendSettings
            // 
            this.btn_SendSettings.Location = new System.Drawing.Point(127, 393);
            this.btn_SendSettings.Name = "btn_SendSettings";
            this.btn_SendSettings.RoundStyle = AppControl.RoundStyle.None;
            this.btn_SendSettings.ShowNice = true;
            this.btn_SendSettings.Size = new System.Drawing.Size(96, 23);
            this.btn_SendSettings.TabIndex = 3;
            this.btn_SendSettings.Text = "Send Settings";
            this.btn_SendSettings.UseVisualStyleBackColor = true;
            this.btn_SendSettings.Click += new System.EventHandler(this.btn_SendCurrent_Click);
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Pressed;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.pnl_dev);
            this.pnl.Controls.Add(this.btn_JustCennect);
            this.pnl.Controls.Add(this.myLine1);
            this.pnl.Controls.Add(this.pBar);
            this.pnl.Controls.Add(this.myPanel1);
            this.pnl.Controls.Add(this.btn_SelectAll);
            this.pnl.Controls.Add(this.btn_SendSettings);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(8, 25);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(350, 432);
            this.pnl.TabIndex = 4;
            // 
            // pnl_dev
            // 
            this.pnl_dev.AutoScroll = true;
            this.pnl_dev.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.pnl_dev.Border3DStyle = AppControl.MyPanel.BorderMode.Pressed;
            this.pnl_dev.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_dev.Location = new System.Drawing.Point(18, 165);
            this.pnl_dev.MouseWheelScroll = true;
            this.pnl_dev.Name = "pnl_dev";
            this.pnl_dev.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_dev.Size = new System.Drawing.Size(314, 212);
            this.pnl_dev.TabIndex = 9;
            // 
            // btn_JustCennect
            // 
            this.btn_JustCennect.Location = new System.Drawing.Point(235, 393);
            this.btn_JustCennect.Name = "btn_JustCennect";
            this.btn_JustCennect.RoundStyle = AppControl.RoundStyle.None;
            this.btn_JustCennect.ShowNice = true;
            this.btn_JustCennect.Size = new System.Drawing.Size(96, 23);
            this.btn_JustCennect.TabIndex = 8;
            this.btn_JustCennect.Text = "Just Connect";
            this.btn_JustCennect.UseVisualStyleBackColor = true;
            this.btn_JustCennect.Click += new System.EventHandler(this.btn_JustCennect_Click);
            // 
            // myLine1
            // 
            this.myLine1.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.myLine1.Location = new System.Drawing.Point(18, 138);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(314, 10);
            this.myLine1.TabIndex = 7;
            this.myLine1.TabStop = false;
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(18, 98);
            this.pBar.Name = "pBar";
            this.pBar.ProgressBarBlockSpace = 0;
            this.pBar.ProgressBarFillColor = System.Drawing.Color.Lime;
            this.pBar.Size = new System.Drawing.Size(314, 23);
            this.pBar.TabIndex = 6;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Sunken_AllBorder;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.txt);
            this.myPanel1.Controls.Add(this.pictureBox1);
            this.myPanel1.Location = new System.Drawing.Point(18, 16);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(314, 63);
            this.myPanel1.TabIndex = 5;
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.txt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt.Location = new System.Drawing.Point(95, 1);
            this.txt.Name = "txt";
            this.txt.ReadOnly = true;
            this.txt.Size = new System.Drawing.Size(217, 60);
            this.txt.TabIndex = 6;
            this.txt.TabStop = false;
            this.txt.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(94, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // FrmSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(366, 465);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Send setting to connected unit";
            this.Load += new System.EventHandler(this.FrmSend_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSend_FormClosed);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}

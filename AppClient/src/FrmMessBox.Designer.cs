namespace AppClient
{
    partial class FrmMessBox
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
            this.pBox = new System.Windows.Forms.PictureBox();
            this.lbl_Text = new AppControl.MyLable();
            this.pnl_Btn = new AppControl.MyPanel();
            this.btn_OK = new AppControl.MyBaseButton();
            this.btn_Yes = new AppControl.MyBaseButton();
            this.btn_No = new AppControl.MyBaseButton();
            this.btn_Cancel = new AppControl.MyBaseButton();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
            this.pnl_Btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBox
            // 
            this.pBox.BackColor = System.Drawing.Color.Transparent;
            this.pBox.Location = new System.Drawing.Point(24, 52);
            this.pBox.Name = "pBox";
            this.pBox.Size = new System.Drawing.Size(32, 32);
            this.pBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pBox.TabIndex = 0;
            this.pBox.TabStop = false;
            // 
            // lbl_Text
            // 
            this.lbl_Text.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Text.Location = new System.Drawing.Point(70, 40);
            this.lbl_Text.Name = "lbl_Text";
            this.lbl_Text.Size = new System.Drawing.Size(300, 56);
            this.lbl_Text.TabIndex = 1;
            this.lbl_Text.Text = "Message";
            this.lbl_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_Btn
            // 
            this.pnl_Btn.Border3DStyle = AppControl.MyPanel.BorderMode.Top;
            this.pnl_Btn.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Btn.Controls.Add(this.btn_OK);
            this.pnl_Btn.Controls.Add(this.btn_Yes);
            this.pnl_Btn.Controls.Add(this.btn_No);
            this.pnl_Btn.Controls.Add(this.btn_Cancel);
            this.pnl_Btn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Btn.Location = new System.Drawing.Point(10, 112);
            this.pnl_Btn.MouseWheelScroll = true;
            this.pnl_Btn.Name = "pnl_Btn";
            this.pnl_Btn.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Btn.Size = new System.Drawing.Size(370, 44);
            this.pnl_Btn.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(10, 10);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.RoundStyle = AppControl.RoundStyle.None;
            this.btn_OK.ShowNice = true;
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Yes
            // 
            this.btn_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btn_Yes.Location = new System.Drawing.Point(98, 10);
            this.btn_Yes.Name = "btn_Yes";
            this.btn_Yes.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Yes.ShowNice = true;
            this.btn_Yes.Size = new System.Drawing.Size(80, 25);
            this.btn_Yes.TabIndex = 1;
            this.btn_Yes.Text = "Yes";
            this.btn_Yes.UseVisualStyleBackColor = true;
            // 
            // btn_No
            // 
            this.btn_No.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btn_No.Location = new System.Drawing.Point(186, 10);
            this.btn_No.Name = "btn_No";
            this.btn_No.RoundStyle = AppControl.RoundStyle.None;
            this.btn_No.ShowNice = true;
            this.btn_No.Size = new System.Drawing.Size(80, 25);
            this.btn_No.TabIndex = 2;
            this.btn_No.Text = "No";
            this.btn_No.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(274, 10);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Cancel.ShowNice = true;
            this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // FrmMessBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(390, 166);
            this.ControlBox = true;
            this.Controls.Add(this.pBox);
            this.Controls.Add(this.lbl_Text);
            this.Controls.Add(this.pnl_Btn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMessBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMessBox";
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
            this.pnl_Btn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pBox;
        private AppControl.MyLable lbl_Text;
        private AppControl.MyPanel pnl_Btn;
        private AppControl.MyBaseButton btn_OK;
        private AppControl.MyBaseButton btn_Yes;
        private AppControl.MyBaseButton btn_No;
        private AppControl.MyBaseButton btn_Cancel;
    }
}

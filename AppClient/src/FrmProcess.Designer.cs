namespace AppClient
{
    partial class FrmProcess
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

        private void InitializeComponent()
        {
            this.pBar = new AppControl.MyProgressBar();
            this.pnl = new AppControl.MyPanel();
            this.btn_Close = new AppControl.MyBaseButton();
            this.lbl_text = new AppControl.MyLable();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(6, 18);
            this.pBar.Name = "pBar";
            this.pBar.ProgressBarBlockSpace = 0;
            this.pBar.ProgressBarFillColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.pBar.Size = new System.Drawing.Size(289, 23);
            this.pBar.TabIndex = 0;
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Controls.Add(this.lbl_text);
            this.pnl.Controls.Add(this.pBar);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.ForeColor = System.Drawing.Color.Red;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(301, 59);
            this.pnl.TabIndex = 11;
            // 
            // btn_Close
            // 
            this.btn_Close.BaseColor = System.Drawing.Color.Silver;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.Location = new System.Drawing.Point(279, 0);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(21, 15);
            this.btn_Close.TabIndex = 12;
            this.btn_Close.Text = "X";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Visible = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // lbl_text
            // 
            this.lbl_text.BackColor = System.Drawing.Color.Transparent;
            this.lbl_text.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_text.ForeColor = System.Drawing.Color.Red;
            this.lbl_text.Location = new System.Drawing.Point(92, 23);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(117, 12);
            this.lbl_text.TabIndex = 11;
            this.lbl_text.Text = "Please wait. . .";
            this.lbl_text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_text.TextStyle = AppControl.TextStyle.Normal;
            this.lbl_text.Visible = false;
            // 
            // FrmProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(301, 59);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProcess";
            this.Text = "FrmProcess";
            this.pnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AppControl.MyProgressBar pBar;
        private AppControl.MyPanel pnl;
        private AppControl.MyLable lbl_text;
        private AppControl.MyBaseButton btn_Close;
    }
}

namespace AppClient
{
    partial class FrmDelay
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
            this.btn_Up = new AppControl.MyBaseButton();
            this.btn_Down = new AppControl.MyBaseButton();
            this.pnl = new AppControl.MyPanel();
            this.rb_10 = new AppControl.MyRadioButton();
            this.rb_01 = new AppControl.MyRadioButton();
            this.rb_1 = new AppControl.MyRadioButton();
            this.myPanel1 = new AppControl.MyPanel();
            this.pBox = new System.Windows.Forms.PictureBox();
            this.pnl_Out = new System.Windows.Forms.Panel();
            this.pnl_In = new System.Windows.Forms.Panel();
            this.myLable1 = new AppControl.MyLable();
            this.myPanel2 = new AppControl.MyPanel();
            this.myLable2 = new AppControl.MyLable();
            this.myLine1 = new AppControl.MyLine();
            this.pnl.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Up
            // 
            this.btn_Up.Location = new System.Drawing.Point(16, 317);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Up.ShowNice = true;
            this.btn_Up.Size = new System.Drawing.Size(75, 23);
            this.btn_Up.TabIndex = 2;
            this.btn_Up.Text = "Up";
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            // 
            // btn_Down
            // 
            this.btn_Down.Location = new System.Drawing.Point(16, 346);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Down.ShowNice = true;
            this.btn_Down.Size = new System.Drawing.Size(75, 23);
            this.btn_Down.TabIndex = 3;
            this.btn_Down.Text = "Down";
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.rb_10);
            this.pnl.Controls.Add(this.rb_01);
            this.pnl.Controls.Add(this.rb_1);
            this.pnl.Location = new System.Drawing.Point(23, 186);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(61, 125);
            this.pnl.TabIndex = 8;
            // 
            // rb_10
            // 
            this.rb_10.AutoSize = true;
            this.rb_10.BackColor = System.Drawing.Color.Transparent;
            this.rb_10.Location = new System.Drawing.Point(5, 89);
            this.rb_10.Name = "rb_10";
            this.rb_10.Size = new System.Drawing.Size(53, 16);
            this.rb_10.TabIndex = 7;
            this.rb_10.Tag = "1";
            this.rb_10.Text = "X 1.0";
            this.rb_10.UseVisualStyleBackColor = false;
            // 
            // rb_01
            // 
            this.rb_01.AutoSize = true;
            this.rb_01.BackColor = System.Drawing.Color.Transparent;
            this.rb_01.Checked = true;
            this.rb_01.Location = new System.Drawing.Point(5, 23);
            this.rb_01.Name = "rb_01";
            this.rb_01.Size = new System.Drawing.Size(59, 16);
            this.rb_01.TabIndex = 5;
            this.rb_01.TabStop = true;
            this.rb_01.Tag = "0.01";
            this.rb_01.Text = "X 0.01";
            this.rb_01.UseVisualStyleBackColor = false;
            // 
            // rb_1
            // 
            this.rb_1.AutoSize = true;
            this.rb_1.BackColor = System.Drawing.Color.Transparent;
            this.rb_1.Location = new System.Drawing.Point(5, 57);
            this.rb_1.Name = "rb_1";
            this.rb_1.Size = new System.Drawing.Size(53, 16);
            this.rb_1.TabIndex = 6;
            this.rb_1.Tag = "0.1";
            this.rb_1.Text = "X 0.1";
            this.rb_1.UseVisualStyleBackColor = false;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.pBox);
            this.myPanel1.Controls.Add(this.pnl_Out);
            this.myPanel1.Controls.Add(this.pnl_In);
            this.myPanel1.Controls.Add(this.myLable1);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(899, 575);
            this.myPanel1.TabIndex = 5;
            // 
            // pBox
            // 
            this.pBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBox.Location = new System.Drawing.Point(331, 13);
            this.pBox.Name = "pBox";
            this.pBox.Size = new System.Drawing.Size(211, 560);
            this.pBox.TabIndex = 30;
            this.pBox.TabStop = false;
            this.pBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pBox_Paint);
            // 
            // pnl_Out
            // 
            this.pnl_Out.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Out.Location = new System.Drawing.Point(542, 13);
            this.pnl_Out.Name = "pnl_Out";
            this.pnl_Out.Size = new System.Drawing.Size(355, 560);
            this.pnl_Out.TabIndex = 29;
            // 
            // pnl_In
            // 
            this.pnl_In.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_In.Location = new System.Drawing.Point(1, 13);
            this.pnl_In.Name = "pnl_In";
            this.pnl_In.Size = new System.Drawing.Size(330, 560);
            this.pnl_In.TabIndex = 28;
            // 
            // myLable1
            // 
            this.myLable1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable1.Location = new System.Drawing.Point(1, 1);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(896, 12);
            this.myLable1.TabIndex = 0;
            this.myLable1.Text = "== Delay ==";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            this.myLable1.Visible = false;
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel2.Controls.Add(this.myLable2);
            this.myPanel2.Controls.Add(this.pnl);
            this.myPanel2.Controls.Add(this.myLine1);
            this.myPanel2.Controls.Add(this.btn_Down);
            this.myPanel2.Controls.Add(this.btn_Up);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.myPanel2.Location = new System.Drawing.Point(899, 0);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.Size = new System.Drawing.Size(105, 575);
            this.myPanel2.TabIndex = 6;
            // 
            // myLable2
            // 
            this.myLable2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable2.Location = new System.Drawing.Point(2, 1);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(101, 12);
            this.myLable2.TabIndex = 1;
            this.myLable2.Text = "== Step ==";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable2.TextStyle = AppControl.TextStyle.Normal;
            // 
            // myLine1
            // 
            this.myLine1.BackColor = System.Drawing.Color.Silver;
            this.myLine1.Dock = System.Windows.Forms.DockStyle.Left;
            this.myLine1.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.myLine1.Location = new System.Drawing.Point(1, 1);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.myLine1.Size = new System.Drawing.Size(1, 572);
            this.myLine1.TabIndex = 4;
            this.myLine1.TabStop = false;
            // 
            // FrmDelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(1004, 575);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDelay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delay";
            this.Load += new System.EventHandler(this.FrmDelay_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.ResumeLayout(false);
        }

        private AppControl.MyBaseButton btn_Up;
        private AppControl.MyBaseButton btn_Down;
        private AppControl.MyRadioButton rb_10;
        private AppControl.MyRadioButton rb_1;
        private AppControl.MyRadioButton rb_01;
        private AppControl.MyPanel pnl;
        private AppControl.MyPanel myPanel1;
        private System.Windows.Forms.PictureBox pBox;
        private System.Windows.Forms.Panel pnl_Out;
        private System.Windows.Forms.Panel pnl_In;
        private AppControl.MyLable myLable1;
        private AppControl.MyPanel myPanel2;
        private AppControl.MyLable myLable2;
        private AppControl.MyLine myLine1;
    }
}

namespace AppClient
{
    partial class FrmDevMode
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
        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDevMode));
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.pBox = new System.Windows.Forms.PictureBox();
            this.pnl_Out = new System.Windows.Forms.Panel();
            this.pnl_In = new System.Windows.Forms.Panel();
            this.pnl = new System.Windows.Forms.Panel();
            this.btn_State = new AppControl.MyLightButton();
            this.myLine1 = new AppControl.MyLine();
            this.lab_Dev = new System.Windows.Forms.Label();
            this.lab_Id = new System.Windows.Forms.Label();
            this.pnl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Main
            // 
            this.pnl_Main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_Main.Controls.Add(this.pBox);
            this.pnl_Main.Controls.Add(this.pnl_Out);
            this.pnl_Main.Controls.Add(this.pnl_In);
            this.pnl_Main.Controls.Add(this.pnl);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(8, 25);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(665, 345);
            this.pnl_Main.TabIndex = 0;
            // 
            // pBox
            // 
            this.pBox.Location = new System.Drawing.Point(265, 25);
            this.pBox.Name = "pBox";
            this.pBox.Size = new System.Drawing.Size(123, 316);
            this.pBox.TabIndex = 24;
            this.pBox.TabStop = false;
            this.pBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pBox_Paint);
            // 
            // pnl_Out
            // 
            this.pnl_Out.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Out.Location = new System.Drawing.Point(388, 25);
            this.pnl_Out.Name = "pnl_Out";
            this.pnl_Out.Size = new System.Drawing.Size(273, 316);
            this.pnl_Out.TabIndex = 23;
            // 
            // pnl_In
            // 
            this.pnl_In.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_In.Location = new System.Drawing.Point(0, 25);
            this.pnl_In.Name = "pnl_In";
            this.pnl_In.Size = new System.Drawing.Size(265, 316);
            this.pnl_In.TabIndex = 22;
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.btn_State);
            this.pnl.Controls.Add(this.myLine1);
            this.pnl.Controls.Add(this.lab_Dev);
            this.pnl.Controls.Add(this.lab_Id);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(661, 25);
            this.pnl.TabIndex = 21;
            // 
            // btn_State
            // 
            this.btn_State.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.btn_State.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.btn_State.BorderFocusColor = System.Drawing.Color.SpringGreen;
            this.btn_State.BorderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(146)))), ((int)(((byte)(207)))));
            this.btn_State.BorderNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(165)))), ((int)(((byte)(216)))));
            this.btn_State.BorderPressedColor = System.Drawing.Color.SpringGreen;
            this.btn_State.DrawImage = false;
            this.btn_State.Enabled = false;
            this.btn_State.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_State.FocusColor = System.Drawing.Color.Gold;
            this.btn_State.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(50)))), ((int)(((byte)(162)))), ((int)(((byte)(228)))));
            this.btn_State.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.btn_State.Location = new System.Drawing.Point(3, 1);
            this.btn_State.Name = "btn_State";
            this.btn_State.NormalColor = System.Drawing.Color.Red;
            this.btn_State.PressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btn_State.Size = new System.Drawing.Size(23, 23);
            this.btn_State.TabIndex = 21;
            this.btn_State.UseVisualStyleBackColor = true;
            // 
            // myLine1
            // 
            this.myLine1.LineColor = System.Drawing.Color.Blue;
            this.myLine1.Location = new System.Drawing.Point(12, 27);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(640, 10);
            this.myLine1.TabIndex = 20;
            this.myLine1.TabStop = false;
            // 
            // lab_Dev
            // 
            this.lab_Dev.AutoSize = true;
            this.lab_Dev.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Dev.ForeColor = System.Drawing.Color.Black;
            this.lab_Dev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lab_Dev.Location = new System.Drawing.Point(402, 5);
            this.lab_Dev.Name = "lab_Dev";
            this.lab_Dev.Size = new System.Drawing.Size(71, 16);
            this.lab_Dev.TabIndex = 19;
            this.lab_Dev.Text = "DA3024A";
            // 
            // lab_Id
            // 
            this.lab_Id.AutoSize = true;
            this.lab_Id.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Id.ForeColor = System.Drawing.Color.Black;
            this.lab_Id.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lab_Id.Location = new System.Drawing.Point(63, 5);
            this.lab_Id.Name = "lab_Id";
            this.lab_Id.Size = new System.Drawing.Size(44, 16);
            this.lab_Id.TabIndex = 18;
            this.lab_Id.Text = "ID 1";
            // 
            // FrmDevMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(681, 378);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDevMode";
            this.ShowInTaskbar = false;
            this.Text = "SelectMode";
            this.Activated += new System.EventHandler(this.FrmDevMode_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDevMode_FormClosing);
            this.Load += new System.EventHandler(this.FrmDevMode_Load);
            this.Resize += new System.EventHandler(this.FrmDevMode_Resize);
            this.pnl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

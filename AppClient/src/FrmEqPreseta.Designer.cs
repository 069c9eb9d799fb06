namespace AppClient
{
    partial class FrmEqPreseta
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEqPreseta));
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.txt_name = new AppControl.MyTextBox();
            this.lbl = new System.Windows.Forms.Label();
            this.pnl = new AppControl.MyPanel();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(53, 65);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(213, 65);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // txt_name
            // 
            this.txt_name.BackColor = System.Drawing.Color.Transparent;
            this.txt_name.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_name.DownButtonIcon")));
            this.txt_name.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.NotControl;
            this.txt_name.IsPasswordChat = '\0';
            this.txt_name.IsSystemPasswordChar = false;
            this.txt_name.Lines = new string[0];
            this.txt_name.Location = new System.Drawing.Point(69, 16);
            this.txt_name.MaxLength = 20;
            this.txt_name.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_name.Multiline = false;
            this.txt_name.Name = "txt_name";
            this.txt_name.ReadOnly = false;
            this.txt_name.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_name.ShowDownButton = false;
            this.txt_name.Size = new System.Drawing.Size(219, 24);
            this.txt_name.TabIndex = 5;
            this.txt_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_name.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_name.WaterText = "";
            this.txt_name.WordWrap = true;
            // 
            // lbl
            // 
            this.lbl.AutoSize = true;
            this.lbl.Location = new System.Drawing.Point(22, 22);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(41, 12);
            this.lbl.TabIndex = 6;
            this.lbl.Text = "NO.:11";
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Flat;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.btn_Ok);
            this.pnl.Controls.Add(this.lbl);
            this.pnl.Controls.Add(this.btn_Close);
            this.pnl.Controls.Add(this.txt_name);
            this.pnl.Location = new System.Drawing.Point(21, 39);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(311, 106);
            this.pnl.TabIndex = 7;
            // 
            // FrmEqPreseta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(354, 167);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEqPreseta";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please enter the preset name";
            this.Load += new System.EventHandler(this.FrmEqPreseta_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyTextBox txt_name;
        private System.Windows.Forms.Label lbl;
        private AppControl.MyPanel pnl;
    }
}

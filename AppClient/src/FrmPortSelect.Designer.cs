namespace AppClient
{
    partial class FrmPortSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPortSelect));
            this.GpUints = new AppControl.MyGroupBox();
            this.cob_Rate = new AppControl.MyComboBox();
            this.myLable2 = new AppControl.MyLable();
            this.cob_Port = new AppControl.MyComboBox();
            this.myLable1 = new AppControl.MyLable();
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.btn_Refresh = new AppControl.MyBaseButton();
            this.GpUints.SuspendLayout();
            this.SuspendLayout();
            // 
            // GpUints
            // 
            this.GpUints.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.GpUints.Controls.Add(this.cob_Rate);
            this.GpUints.Controls.Add(this.myLable2);
            this.GpUints.Controls.Add(this.cob_Port);
            this.GpUints.Controls.Add(this.myLable1);
            this.GpUints.Dock = System.Windows.Forms.DockStyle.Top;
            this.GpUints.Location = new System.Drawing.Point(8, 25);
            this.GpUints.Name = "GpUints";
            this.GpUints.Size = new System.Drawing.Size(290, 114);
            this.GpUints.TabIndex = 1;
            this.GpUints.TabStop = false;
            this.GpUints.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.GpUints.TextColor = System.Drawing.Color.Blue;
            // 
            // cob_Rate
            // 
            this.cob_Rate.BackColor = System.Drawing.Color.Transparent;
            this.cob_Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_Rate.InputTypeSet = default(AppControl.MyBaseTextBox.Inputtype);
            this.cob_Rate.ItemHeight = 21;
            this.cob_Rate.Items = new string[] {
        "9600  bps",
        "19200 bps",
        "38400 bps",
        "57600 bps",
        "115200 bps"};
            this.cob_Rate.ItemWidth = 172;
            this.cob_Rate.Lines = new string[0];
            this.cob_Rate.Location = new System.Drawing.Point(100, 67);
            this.cob_Rate.MaxLength = 32767;
            this.cob_Rate.MinimumSize = new System.Drawing.Size(20, 24);
            this.cob_Rate.Name = "cob_Rate";
            this.cob_Rate.ReadOnly = true;
            this.cob_Rate.SelectedIndex = -1;
            this.cob_Rate.Size = new System.Drawing.Size(172, 24);
            this.cob_Rate.TabIndex = 3;
            this.cob_Rate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cob_Rate.WaterColor = System.Drawing.Color.DarkGray;
            this.cob_Rate.WaterText = "";
            // 
            // myLable2
            // 
            this.myLable2.Location = new System.Drawing.Point(29, 73);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(71, 12);
            this.myLable2.TabIndex = 2;
            this.myLable2.Text = "Baud Rate：";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable2.TextStyle = default(AppControl.TextStyle);
            // 
            // cob_Port
            // 
            this.cob_Port.BackColor = System.Drawing.Color.Transparent;
            this.cob_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_Port.InputTypeSet = default(AppControl.MyBaseTextBox.Inputtype);
            this.cob_Port.ItemHeight = 21;
            this.cob_Port.Items = null;
            this.cob_Port.ItemWidth = 172;
            this.cob_Port.Lines = new string[0];
            this.cob_Port.Location = new System.Drawing.Point(100, 20);
            this.cob_Port.MaxLength = 32767;
            this.cob_Port.MinimumSize = new System.Drawing.Size(20, 24);
            this.cob_Port.Name = "cob_Port";
            this.cob_Port.ReadOnly = true;
            this.cob_Port.SelectedIndex = -1;
            this.cob_Port.Size = new System.Drawing.Size(172, 24);
            this.cob_Port.TabIndex = 1;
            this.cob_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cob_Port.WaterColor = System.Drawing.Color.DarkGray;
            this.cob_Port.WaterText = "";
            // 
            // myLable1
            // 
            this.myLable1.Location = new System.Drawing.Point(17, 26);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(83, 12);
            this.myLable1.TabIndex = 0;
            this.myLable1.Text = "Serial Port：";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable1.TextStyle = default(AppControl.TextStyle);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(116, 153);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = default(AppControl.RoundStyle);
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(205, 153);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = default(AppControl.RoundStyle);
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new System.Drawing.Point(27, 153);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.RoundStyle = default(AppControl.RoundStyle);
            this.btn_Refresh.ShowNice = true;
            this.btn_Refresh.Size = new System.Drawing.Size(75, 23);
            this.btn_Refresh.TabIndex = 4;
            this.btn_Refresh.Text = "Refresh";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // FrmPortSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(306, 195);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.btn_Refresh);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.GpUints);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPortSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PortSelect";
            this.Load += new System.EventHandler(this.FrmPortSelect_Load);
            this.GpUints.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyGroupBox GpUints;
        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private AppControl.MyComboBox cob_Rate;
        private AppControl.MyLable myLable2;
        private AppControl.MyComboBox cob_Port;
        private AppControl.MyLable myLable1;
        private AppControl.MyBaseButton btn_Refresh;
    }
}

namespace AppClient
{
    partial class FrmAarhive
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAarhive));
            this.lv = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.btn_Recall = new AppControl.MyBaseButton();
            this.btn_Delete = new AppControl.MyBaseButton();
            this.btn_Boot = new AppControl.MyBaseButton();
            this.myPanel1 = new AppControl.MyPanel();
            this.pnl_Btn = new AppControl.MyPanel();
            this.btn_Clear = new AppControl.MyBaseButton();
            this.myPanel3 = new AppControl.MyPanel();
            this.myLable5 = new AppControl.MyLable();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.myLable2 = new AppControl.MyLable();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.myLable1 = new AppControl.MyLable();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.myLable3 = new AppControl.MyLable();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.myLable4 = new AppControl.MyLable();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.myPanel2 = new AppControl.MyPanel();
            this.myPanel5 = new AppControl.MyPanel();
            this.bworker = new System.ComponentModel.BackgroundWorker();
            this.myPanel1.SuspendLayout();
            this.pnl_Btn.SuspendLayout();
            this.myPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.myPanel2.SuspendLayout();
            this.myPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv
            // 
            this.lv.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lv.AutoArrange = false;
            this.lv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv.HideSelection = false;
            this.lv.LabelWrap = false;
            this.lv.Location = new System.Drawing.Point(3, 3);
            this.lv.MultiSelect = false;
            this.lv.Name = "lv";
            this.lv.ShowGroups = false;
            this.lv.ShowItemToolTips = true;
            this.lv.Size = new System.Drawing.Size(309, 496);
            this.lv.SmallImageList = this.img;
            this.lv.TabIndex = 0;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.SelectedIndexChanged += new System.EventHandler(this.lv_SelectedIndexChanged);
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "empt.png");
            this.img.Images.SetKeyName(1, "bootcurrent.png");
            this.img.Images.SetKeyName(2, "preset.png");
            this.img.Images.SetKeyName(3, "boot.png");
            this.img.Images.SetKeyName(4, "current.png");
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(7, 16);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(122, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "Store";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(6, 162);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(122, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Recall
            // 
            this.btn_Recall.Location = new System.Drawing.Point(7, 45);
            this.btn_Recall.Name = "btn_Recall";
            this.btn_Recall.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Recall.ShowNice = true;
            this.btn_Recall.Size = new System.Drawing.Size(122, 23);
            this.btn_Recall.TabIndex = 4;
            this.btn_Recall.Text = "Recall";
            this.btn_Recall.UseVisualStyleBackColor = true;
            this.btn_Recall.Click += new System.EventHandler(this.btn_Recall_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(6, 103);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Delete.ShowNice = true;
            this.btn_Delete.Size = new System.Drawing.Size(122, 23);
            this.btn_Delete.TabIndex = 6;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Boot
            // 
            this.btn_Boot.Location = new System.Drawing.Point(6, 74);
            this.btn_Boot.Name = "btn_Boot";
            this.btn_Boot.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Boot.ShowNice = true;
            this.btn_Boot.Size = new System.Drawing.Size(122, 23);
            this.btn_Boot.TabIndex = 7;
            this.btn_Boot.Text = "Boot";
            this.btn_Boot.UseVisualStyleBackColor = true;
            this.btn_Boot.Click += new System.EventHandler(this.btn_Boot_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.pnl_Btn);
            this.myPanel1.Controls.Add(this.myPanel3);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.myPanel1.Location = new System.Drawing.Point(331, 25);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(143, 510);
            this.myPanel1.TabIndex = 9;
            // 
            // pnl_Btn
            // 
            this.pnl_Btn.Border3DStyle = AppControl.MyPanel.BorderMode.SunkenOuter;
            this.pnl_Btn.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Btn.Controls.Add(this.btn_Clear);
            this.pnl_Btn.Controls.Add(this.btn_Delete);
            this.pnl_Btn.Controls.Add(this.btn_Ok);
            this.pnl_Btn.Controls.Add(this.btn_Boot);
            this.pnl_Btn.Controls.Add(this.btn_Recall);
            this.pnl_Btn.Controls.Add(this.btn_Close);
            this.pnl_Btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Btn.Location = new System.Drawing.Point(3, 148);
            this.pnl_Btn.MouseWheelScroll = true;
            this.pnl_Btn.Name = "pnl_Btn";
            this.pnl_Btn.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Btn.Size = new System.Drawing.Size(136, 358);
            this.pnl_Btn.TabIndex = 11;
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(6, 132);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Clear.ShowNice = true;
            this.btn_Clear.Size = new System.Drawing.Size(122, 23);
            this.btn_Clear.TabIndex = 8;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.SunkenOuter;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel3.Controls.Add(this.myLable5);
            this.myPanel3.Controls.Add(this.pictureBox5);
            this.myPanel3.Controls.Add(this.myLable2);
            this.myPanel3.Controls.Add(this.pictureBox2);
            this.myPanel3.Controls.Add(this.myLable1);
            this.myPanel3.Controls.Add(this.pictureBox1);
            this.myPanel3.Controls.Add(this.myLable3);
            this.myPanel3.Controls.Add(this.pictureBox3);
            this.myPanel3.Controls.Add(this.myLable4);
            this.myPanel3.Controls.Add(this.pictureBox4);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel3.Location = new System.Drawing.Point(3, 3);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel3.Size = new System.Drawing.Size(136, 145);
            this.myPanel3.TabIndex = 10;
            // 
            // myLable5
            // 
            this.myLable5.AutoSize = true;
            this.myLable5.Location = new System.Drawing.Point(43, 116);
            this.myLable5.Name = "myLable5";
            this.myLable5.Size = new System.Drawing.Size(89, 12);
            this.myLable5.TabIndex = 17;
            this.myLable5.Text = "CurrentAndBoot";
            this.myLable5.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(7, 113);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(33, 19);
            this.pictureBox5.TabIndex = 16;
            this.pictureBox5.TabStop = false;
            // 
            // myLable2
            // 
            this.myLable2.AutoSize = true;
            this.myLable2.Location = new System.Drawing.Point(43, 91);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(47, 12);
            this.myLable2.TabIndex = 15;
            this.myLable2.Text = "Current";
            this.myLable2.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(7, 88);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(33, 19);
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // myLable1
            // 
            this.myLable1.AutoSize = true;
            this.myLable1.Location = new System.Drawing.Point(43, 66);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(29, 12);
            this.myLable1.TabIndex = 13;
            this.myLable1.Text = "Boot";
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 63);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 19);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // myLable3
            // 
            this.myLable3.AutoSize = true;
            this.myLable3.Location = new System.Drawing.Point(43, 41);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(41, 12);
            this.myLable3.TabIndex = 11;
            this.myLable3.Text = "Preset";
            this.myLable3.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(7, 38);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(33, 19);
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            // 
            // myLable4
            // 
            this.myLable4.AutoSize = true;
            this.myLable4.Location = new System.Drawing.Point(43, 16);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new System.Drawing.Size(35, 12);
            this.myLable4.TabIndex = 9;
            this.myLable4.Text = "Empty";
            this.myLable4.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(7, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(33, 19);
            this.pictureBox4.TabIndex = 8;
            this.pictureBox4.TabStop = false;
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel2.Controls.Add(this.myPanel5);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(8, 25);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel2.Size = new System.Drawing.Size(323, 510);
            this.myPanel2.TabIndex = 10;
            // 
            // myPanel5
            // 
            this.myPanel5.Border3DStyle = AppControl.MyPanel.BorderMode.SunkenOuter;
            this.myPanel5.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel5.Controls.Add(this.lv);
            this.myPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel5.Location = new System.Drawing.Point(3, 3);
            this.myPanel5.MouseWheelScroll = true;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel5.Size = new System.Drawing.Size(316, 503);
            this.myPanel5.TabIndex = 11;
            // 
            // bworker
            // 
            this.bworker.WorkerReportsProgress = true;
            this.bworker.WorkerSupportsCancellation = true;
            this.bworker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bworker_DoWork);
            this.bworker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bworker_ProgressChanged);
            this.bworker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bworker_RunWorkerCompleted);
            // 
            // FrmAarhive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(482, 543);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAarhive";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Store Device Memory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAarhive_FormClosing);
            this.Load += new System.EventHandler(this.FrmAarhive_Load);
            this.myPanel1.ResumeLayout(false);
            this.pnl_Btn.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.myPanel2.ResumeLayout(false);
            this.myPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        private System.Windows.Forms.ListView lv;
        private System.Windows.Forms.ImageList img;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private AppControl.MyBaseButton btn_Recall;
        private AppControl.MyBaseButton btn_Delete;
        private AppControl.MyBaseButton btn_Boot;
        private AppControl.MyPanel myPanel1;
        private AppControl.MyPanel myPanel2;
        private System.ComponentModel.BackgroundWorker bworker;
        private AppControl.MyPanel pnl_Btn;
        private AppControl.MyPanel myPanel3;
        private AppControl.MyLable myLable5;
        private System.Windows.Forms.PictureBox pictureBox5;
        private AppControl.MyLable myLable2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private AppControl.MyLable myLable1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private AppControl.MyLable myLable3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private AppControl.MyLable myLable4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private AppControl.MyPanel myPanel5;
        private AppControl.MyBaseButton btn_Clear;
    }
}

namespace AppClient
{
    partial class InputSource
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputSource));
            this.txt = new AppControl.MyTextBox();
            this.Cmenu = new AppControl.MyContextMenuStrip();
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.Transparent;
            this.txt.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt.DownButtonIcon")));
            this.txt.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Text;
            this.txt.IsPasswordChat = '\0';
            this.txt.IsSystemPasswordChar = false;
            this.txt.Lines = new string[0];
            this.txt.Location = new System.Drawing.Point(174, 30);
            this.txt.Margin = new System.Windows.Forms.Padding(4);
            this.txt.MaxLength = 32767;
            this.txt.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt.Multiline = false;
            this.txt.Name = "txt";
            this.txt.ReadOnly = true;
            this.txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt.ShowDownButton = true;
            this.txt.Size = new System.Drawing.Size(117, 24);
            this.txt.TabIndex = 7;
            this.txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt.WaterColor = System.Drawing.Color.DarkGray;
            this.txt.WaterText = "";
            this.txt.WordWrap = true;
            this.txt.IconClick += new System.EventHandler(this.txt_IconClick);
            // 
            // Cmenu
            // 
            this.Cmenu.Arrow = System.Drawing.Color.Black;
            this.Cmenu.AutoSize = false;
            this.Cmenu.Back = System.Drawing.Color.White;
            this.Cmenu.BackRadius = 4;
            this.Cmenu.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.Cmenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.Cmenu.Fore = System.Drawing.Color.Black;
            this.Cmenu.HoverFore = System.Drawing.Color.White;
            this.Cmenu.ItemAnamorphosis = false;
            this.Cmenu.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu.ItemBorderShow = true;
            this.Cmenu.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu.ItemRadius = 4;
            this.Cmenu.ItemRadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.Cmenu.Name = "Context";
            this.Cmenu.RadiusStyle = AppControl.RoundStyle.None;
            this.Cmenu.Size = new System.Drawing.Size(153, 26);
            this.Cmenu.TitleAnamorphosis = true;
            this.Cmenu.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.Cmenu.TitleRadius = 4;
            this.Cmenu.TitleRadiusStyle = AppControl.RoundStyle.None;
            // 
            // InputSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt);
            this.Name = "InputSource";
            this.Size = new System.Drawing.Size(337, 83);
            this.ResumeLayout(false);
        }

        private AppControl.MyTextBox txt;
        private AppControl.MyContextMenuStrip Cmenu;
    }
}

/*
 * Shows a caption label, a thin horizontal line and two input buttons, Analog and SPDIF, and
 * tracks which input is selected. Each button's Tag holds its mode number as text. A click parses
 * that Tag into InputMode, whose setter recolors every button and records the selected one, and
 * then ButtonClick is raised. NormalColor and SelectColor repaint using the recorded button.
 * OnSizeChanged replaces any requested size with a fixed row layout.
 */
namespace AppClient
{
    using AppControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class InputModeSelect : UserControl
    {
        private Label lbl_text;
        private PictureBox p_Line;
        private MyBaseButton btn_SPDIF;
        private MyBaseButton btn_Analog;

        private Color _selectColor = Color.FromArgb(0x32, 0xd0, 50);
        private Color _normalColor = Color.FromArgb(0x80, 0xd0, 0xff);
        /// <summary>
        /// Set to Analog by the constructor. NormalColor and SelectColor dereference it, so it must
        /// not be null.
        /// </summary>
        private MyBaseButton _seletBtn = null;
        /// <summary>
        /// Zero matches Analog's Tag "0", which is the default selection.
        /// </summary>
        private uint _inputMode = 0;
        /// <summary>
        /// Gap between the label and the Analog button.
        /// </summary>
        private int lspace = 20;
        /// <summary>
        /// Gap between the Analog and SPDIF buttons.
        /// </summary>
        private int sspace = 10;
        private IContainer components = null;

        public InputModeSelect()
        {
            this.InitializeComponent();
            this._seletBtn = this.btn_Analog;
            // Runs after InitializeComponent has added the children, so both buttons get the
            // shared click handler.
            foreach (Control control in this.Controls)
            {
                if (control is MyBaseButton)
                {
                    MyBaseButton button = control as MyBaseButton;
                    button.Click += new EventHandler(this.btn_Click);
                }
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            MyBaseButton button = sender as MyBaseButton;
            this._seletBtn = button;
            // A Tag that is not unsigned integer text throws FormatException here. The InputMode
            // setter recolors the buttons before ButtonClick fires, so handlers already see the
            // new mode.
            this.InputMode = uint.Parse(button.Tag.ToString());
            if (this.ButtonClick != null)
            {
                this.ButtonClick(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_text = new Label();
            this.p_Line = new PictureBox();
            this.btn_SPDIF = new MyBaseButton();
            this.btn_Analog = new MyBaseButton();
            ((ISupportInitialize) this.p_Line).BeginInit();
            base.SuspendLayout();
            this.lbl_text.BackColor = Color.SkyBlue;
            this.lbl_text.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lbl_text.ForeColor = Color.White;
            this.lbl_text.Location = new Point(0x10, 14);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new Size(150, 0x15);
            this.lbl_text.TabIndex = 0x20;
            this.lbl_text.Text = "Input A-Input B";
            this.lbl_text.TextAlign = ContentAlignment.MiddleCenter;
            this.p_Line.BackColor = Color.FromArgb(0x99, 0x99, 0x99);
            this.p_Line.ImeMode = ImeMode.NoControl;
            this.p_Line.Location = new Point(0x4b, 0x18);
            this.p_Line.Name = "p_Line";
            this.p_Line.Size = new Size(200, 2);
            this.p_Line.TabIndex = 0x23;
            this.p_Line.TabStop = false;
            this.btn_SPDIF.Location = new Point(0x10c, 14);
            this.btn_SPDIF.Name = "btn_SPDIF";
            this.btn_SPDIF.RightToLeft = RightToLeft.No;
            this.btn_SPDIF.RoundStyle = RoundStyle.None;
            this.btn_SPDIF.ShowNice = true;
            this.btn_SPDIF.Size = new Size(70, 0x16);
            this.btn_SPDIF.TabIndex = 0x24;
            this.btn_SPDIF.Tag = "1";
            this.btn_SPDIF.Text = "SPDIF";
            this.btn_SPDIF.UseVisualStyleBackColor = true;
            this.btn_Analog.Location = new Point(0xbb, 14);
            this.btn_Analog.Name = "btn_Analog";
            this.btn_Analog.RightToLeft = RightToLeft.No;
            this.btn_Analog.RoundStyle = RoundStyle.None;
            this.btn_Analog.ShowNice = true;
            this.btn_Analog.Size = new Size(70, 0x16);
            this.btn_Analog.TabIndex = 0x25;
            this.btn_Analog.Tag = "0";
            this.btn_Analog.Text = "Analog";
            this.btn_Analog.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btn_SPDIF);
            base.Controls.Add(this.btn_Analog);
            base.Controls.Add(this.lbl_text);
            base.Controls.Add(this.p_Line);
            base.Name = "InputModeSelect";
            base.Size = new Size(0x161, 50);
            ((ISupportInitialize) this.p_Line).EndInit();
            base.ResumeLayout(false);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // With the designer sizes, 150 + 20 + 10 + 70 + 70 = 320. Setting Width and Height
            // raises this handler again, but the second pass computes the same values, so it
            // settles.
            base.Width = ((this.lbl_text.Width + this.lspace) + this.sspace) + (this.btn_Analog.Width + this.btn_SPDIF.Width);
            base.Height = 0x16;
            // Centers vertically: the label is 21 high, so its top is (22 - 21) / 2 = 0 by integer
            // division.
            this.lbl_text.Top = (base.Height - this.lbl_text.Height) / 2;
            this.lbl_text.Left = 0;
            this.p_Line.Width = base.Width - 2;
            // The line is 2 high, so its top is (22 - 2) / 2 = 10, drawn through the middle behind
            // the row.
            this.p_Line.Top = (base.Height - this.p_Line.Height) / 2;
            this.p_Line.Left = 2;
            this.btn_Analog.Top = (base.Height - this.btn_Analog.Height) / 2;
            this.btn_Analog.Left = this.lbl_text.Right + this.lspace;
            this.btn_SPDIF.Top = (base.Height - this.btn_SPDIF.Height) / 2;
            this.btn_SPDIF.Left = this.btn_Analog.Right + this.sspace;
        }

        [Category("附加属性"), Description("在高低通控点上按下鼠标时触发")]
        public event EventHandler ButtonClick;

        public string InputText
        {
            get
            {
                return this.lbl_text.Text;
            }
            set
            {
                this.lbl_text.Text = value;
            }
        }

        public Color NormalColor
        {
            get
            {
                return this._normalColor;
            }
            set
            {
                this._normalColor = value;
                foreach (Control control in this.Controls)
                {
                    if (control is MyBaseButton)
                    {
                        MyBaseButton button = control as MyBaseButton;
                        // Matches by Name so the selected button keeps its select color.
                        if (control.Name != this._seletBtn.Name)
                        {
                            button.BaseColor = this._normalColor;
                        }
                    }
                }
            }
        }

        public uint InputMode
        {
            get
            {
                return this._inputMode;
            }
            set
            {
                this._inputMode = value;
                foreach (Control control in this.Controls)
                {
                    if (control is MyBaseButton)
                    {
                        MyBaseButton button = control as MyBaseButton;
                        // Tags are parsed on every set. If no Tag matches, every button gets the
                        // normal color and _seletBtn keeps its old value.
                        if (uint.Parse(button.Tag.ToString()) == this._inputMode)
                        {
                            button.BaseColor = this._selectColor;
                            this._seletBtn = button;
                        }
                        else
                        {
                            button.BaseColor = this._normalColor;
                        }
                    }
                }
            }
        }

        public Color SelectColor
        {
            get
            {
                return this._selectColor;
            }
            set
            {
                this._selectColor = value;
                // Only the recorded button is repainted. The others already use the normal color.
                this._seletBtn.BaseColor = this._selectColor;
            }
        }

    }
}

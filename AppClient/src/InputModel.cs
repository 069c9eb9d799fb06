/*
 * A WinForms strip for one input channel: a text label followed by four buttons (noise gate, gain,
 * PEQ, delay) laid over a horizontal line. The constructor wires each child button so that a click
 * is forwarded through ButtonClick, hovering shows the button's Tag as a tooltip, and a mouse
 * press raises the strip's own MouseClick. Initi lays the buttons out left to right and repaints
 * them; it runs on construction, on resize, and when Space or LableWidth changes. The gain button
 * also shows mute state, taking its caption from _textList and turning red while muted.
 * GetLableText and SetLableText save and restore the captions as "name|text;" pairs.
 */
namespace AppClient
{
	using AppControl;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public class InputModel : UserControl, IText    
    {    
        # region 基础

	    /// <summary>
	    /// InitializeComponent must run first, because the wiring loop, Initi and SetColor all use
	    /// the child controls it creates.
	    /// </summary>
	    public InputModel() 
        {
		        
            InitializeComponent();

            // ShowAlways: Mono otherwise shows a tip only while the strip's own form is the active
            // form, which the unit window, an MDI child, never is (so for OutputModel too).
            this._toolTip = new ToolTip { ShowAlways = true };

            // Only direct children that are MyBaseButton get handlers, which means the four
            // buttons; the label and the line picture box do not.
            foreach (Control c in Controls)
            {
                if (c is MyBaseButton)
                {
                    c.Click += new EventHandler(btn_Click);
                    c.MouseEnter += new EventHandler(btn_MouseEnter);
                    c.MouseLeave += new EventHandler(btn_MouseLeave);
                    c.MouseDown += new MouseEventHandler(c_MouseDown);
                }
            }

            // The "Gain" and "Mute" keys must exist before Mute is set or the caption methods run,
            // since the Dictionary indexer throws KeyNotFoundException on a missing key.
            this._textList.Add("Gain", "Gain");

            this._textList.Add("Mute", "Mute");

            this.Initi();

            this.SetColor();
	    }


        #region 国际化

        /// <summary>
        /// Holds the gain button's two captions, so the caption not currently shown is not lost.
        /// </summary>
        private Dictionary<string, string> _textList = new Dictionary<string, string>();

        #endregion

        #region 属性

        [Category("附加属性"), Description("是否静音")]
        public bool Mute
        {
            get { return this._mute; }
            // Changes only IGain's caption and colour; layout is left unchanged.
            set
            {
                this._mute = value;
                if (value)
                {
                    this.IGain.Text = this._textList["Mute"];

                    this.IGain.BaseColor = Color.Red;
                }
                else
                {
                    this.IGain.Text = this._textList["Gain"];

                    this.IGain.BaseColor = ControlMess.AppColor;
                }
            }
        }
        /// <summary>
        /// Starts true, which matches the red BaseColor the designer gives IGain.
        /// </summary>
        private bool _mute = true;

        [Category("附加属性"), Description("是否显示Delay")]
        public bool ShowDelay
        {
            get { return this._showDelay; }
            set
            {
                this._showDelay = value;
                // Initi is not called, so hiding Delay leaves the other buttons where they are.
                Delay.Visible = this._showDelay;
            }
        }
        private bool _showDelay = true;

        [Category("附加属性"), Description("按钮间距")]
        public int Space
        {
            get { return this._space; }
            set
            {
                // Gap in pixels between neighbouring buttons, applied at once by re-running the
                // layout.
                this._space = value;
                this.Initi();
            }
        }
        private int _space = 10;

        #endregion

        #endregion

        #region 事件

        #region 暴露的 输入框的事件

        [Category("附加属性"), Description("输入标签")]
        public string InText
        {
            get { return this.lbl_text.Text; }
            set 
            { 
                this.lbl_text.Text = value;
            }
        }

        [Category("附加属性"), Description("表示该控件的输入通道身份标识")]
        public string InputName
        {
            get { return this._inputName; }
            set { this._inputName = value; }
        }

        [Category("附加属性"), Description("输入标签宽度")]
        public int LableWidth
        {
            get { return this.lbl_text.Width; }
            set 
            {
                // The buttons start at the label's right edge, so widening the label shifts all
                // four to the right.
                this.lbl_text.Width = value;
                this.Initi();
            }

        }


        #endregion


        [Category("附加属性"), Description("按钮事件")]
        public event EventHandler ButtonClick;

        # region 暴露到外部

        private void btn_Click(object sender, EventArgs e)
        {
            // The clicked button is passed on as sender, so one handler can tell the four buttons
            // apart.
            if (this.ButtonClick != null)
                this.ButtonClick(sender, e);
        }

        #endregion

        #region 浮动提示
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;

            // Only buttons with a non-empty Tag get a tip; among these controls, the designer sets
            // a Tag only on NoiseGate.
            if (btn.Tag == null || btn.Tag.ToString() == "")
                return;

            // Re-enabled on every enter, because MouseLeave switches the shared tooltip off.
            this._toolTip.Active = true;

            this._toolTip.SetToolTip(btn, btn.Tag.ToString());
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            this._toolTip.Active = false;
        }

        #endregion

        #region 穿透

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // Fires on the button press rather than its release, so a container listening to
            // MouseClick treats a press on any button as a click on the strip.
            this.OnMouseClick(e);
        }

        #endregion

        #region 自动调整

        private void Initi()
        {
            // When this height differs from the current one, setting it raises SizeChanged and
            // runs Initi again; that second pass sets the same height, so no further resize event
            // follows.
            this.Height = this.lbl_text.Height * 2;

            this.lbl_text.Left = 0;

            this.p_Line.Width = this.Width;
            this.p_Line.Left = 0;
            this.p_Line.Top = (this.Height - this.p_Line.Height) / 2; //线总会保持高度居中

            // All buttons share NoiseGate's top, so they line up on the same centre as the line.
            this.NoiseGate.Top = (this.Height - this.NoiseGate.Height) / 2;
            this.IGain.Top = this.NoiseGate.Top;
            this.IPEQ.Top = this.NoiseGate.Top;
            this.Delay.Top = this.NoiseGate.Top;

            // Example: label Right 60, button width 40, Space 10 gives NoiseGate at 60, IGain at
            // 110, IPEQ at 160 and Delay at 210.
            this.NoiseGate.Left = lbl_text.Right;
            this.IGain.Left = this.NoiseGate.Right + this._space;
            this.IPEQ.Left = this.IGain.Right + this._space;
            this.Delay.Left = this.IPEQ.Right + this._space;
            // This repaints every button with AppColor, and IGain red while muted.
            this.SetColor();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Initi();
        }

        #endregion

        public string GetLableText()
        {
            // Gain and Mute captions come from _textList rather than IGain.Text, because the
            // button shows only one of them at a time.
            string str = "";
            str += this.NoiseGate.Name + "|" + this.NoiseGate.Text + ";";
            str += this.IPEQ.Name + "|" + this.IPEQ.Text + ";";
            str += this.Delay.Name + "|" + this.Delay.Text + ";";
            str += "Gain|" + this._textList["Gain"] + ";";
            str += "Mute|" + this._textList["Mute"];
            return str;
        }

        public void SetLableText(string NameAndTexts)
        {
            try
            {
                if (String.IsNullOrEmpty(NameAndTexts))
                    return;

                // Example: "IPEQ|EQ;Mute|Off" sets IPEQ's caption and stores the mute caption;
                // parts after a second '|' are ignored, and pairs with fewer than two parts are
                // skipped.
                string[] strs = NameAndTexts.Split(';');
                foreach(string s in strs)
                {
                    string[] nameText = s.Split('|');
                    if (nameText.Length < 2)
                        continue;
                    else if (nameText[0] == "Gain" || nameText[0] == "Mute")
                        this._textList[nameText[0]] = nameText[1];
                    else
                    {
                        // Searches child controls recursively by Name; unknown names are skipped.
                        Control[] found = Controls.Find(nameText[0], true);
                        if (found.Length == 0)
                            continue;
                        Control ctrl = found[0];
                        if (ctrl == null)
                            continue;
                        ctrl.Text = nameText[1];
                    }
                }
                // Refreshes the gain button, since its stored captions may just have changed.
                this.IGain.Text = this._mute ? this._textList["Mute"] : this._textList["Gain"];
            }
            catch
            { }
        }

        #region 设置皮肤颜色
        private void SetColor()
        {
            Color color = ControlMess.AppColor;
            // Red overrides the app colour while muted, so SetColor keeps the mute indicator
            // intact.
            this.IGain.BaseColor = this._mute ? Color.Red : color;
            this.NoiseGate.BaseColor = color;
            this.IPEQ.BaseColor = color;
            this.Delay.BaseColor = color;
        }
        #endregion

        #endregion

        #region 自动生成的UI代码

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InputModel));
            this.lbl_text = new Label();
            this.p_Line = new PictureBox();
            Delay = new MyBaseButton();
            IPEQ = new MyBaseButton();
            NoiseGate = new MyBaseButton();
            IGain = new MyBaseButton();
            ((ISupportInitialize)this.p_Line).BeginInit();
            SuspendLayout();

            resources.ApplyResources(this.lbl_text, "lbl_text");
            this.lbl_text.ForeColor = Color.Black;
            this.lbl_text.Name = "lbl_text";


            this.p_Line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            resources.ApplyResources(this.p_Line, "p_Line");
            this.p_Line.Name = "p_Line";
            this.p_Line.TabStop = false;

            //
            // Delay
            //
            Delay.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.Delay, "Delay");
            Delay.Name = "Delay";
            Delay.RoundStyle = AppControl.RoundStyle.None;
            Delay.ShowNice = true;
            Delay.UseVisualStyleBackColor = true;
            //
            // IPEQ
            //
            IPEQ.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.IPEQ, "IPEQ");
            IPEQ.Name = "IPEQ";
            IPEQ.RoundStyle = AppControl.RoundStyle.None;
            IPEQ.ShowNice = true;
            IPEQ.UseVisualStyleBackColor = true;
            //
            // NoiseGate
            //
            NoiseGate.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.NoiseGate, "NoiseGate");
            NoiseGate.Name = "NoiseGate";
            NoiseGate.RoundStyle = AppControl.RoundStyle.None;
            NoiseGate.ShowNice = true;
            NoiseGate.Tag = "200dB";
            NoiseGate.UseVisualStyleBackColor = true;
            //
            // IGain
            //
            IGain.BaseColor = System.Drawing.Color.Red;
            IGain.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.IGain, "IGain");
            IGain.Name = "IGain";
            IGain.RoundStyle = AppControl.RoundStyle.None;
            IGain.ShowNice = true;
            IGain.UseVisualStyleBackColor = true;
            // 
            // InputModel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(Delay);
            this.Controls.Add(IPEQ);
            this.Controls.Add(NoiseGate);
            this.Controls.Add(IGain);
            this.Controls.Add(this.p_Line);
            this.Controls.Add(this.lbl_text);
            this.Name = "InputModel";
            ((ISupportInitialize)(this.p_Line)).EndInit();
            ResumeLayout(false);

        }
        #endregion        

        #endregion
        
        /// <summary>
        /// One tooltip instance, created in the constructor, serves all four buttons.
        /// </summary>
        private System.Windows.Forms.ToolTip _toolTip;
        private string _inputName;
        private IContainer components = null;
        private Label lbl_text;
        private PictureBox p_Line;
        private MyBaseButton IGain;
        private MyBaseButton NoiseGate;
        private MyBaseButton IPEQ;
        private MyBaseButton Delay;
    }
}

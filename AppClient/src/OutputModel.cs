/*
 * A user control for one output channel: a row of four buttons over a horizontal line, with a text
 * label after them. Clicks on any button are forwarded through the single ButtonClick event with
 * that button as sender. A button with a non-empty Tag shows the Tag as a tooltip on hover. Initi
 * lays the row out again whenever the size, spacing or label width changes, and the Mute state
 * sets the text and colour of OGain. GetLableText and SetLableText read and write the button and
 * state texts as one 'Name|Text;' string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// 输出模块
    /// </summary>
    public partial class OutputModel : UserControl, AppControl.IText
    {
        public OutputModel()
        {
            InitializeComponent();
            _toolTip = new ToolTip { ShowAlways = true };
            // Only direct children are scanned; all four buttons are added straight to this
            // control, so each of them gets the three handlers.
            foreach (var item in this.Controls)
            {
                if (item is AppControl.MyBaseButton)
                {
                    ((AppControl.MyBaseButton)item).Click += new EventHandler(btn_Click);
                    ((AppControl.MyBaseButton)item).MouseEnter += new EventHandler(btn_MouseEnter);
                    ((AppControl.MyBaseButton)item).MouseLeave += new EventHandler(btn_MouseLeave);
                }
            }
            // Texts for OGain in the unmuted and muted states. SetLableText can replace them, and
            // the Mute setter and SetLableText read them back.
            _textList.Add("Gain", "Gain");
            _textList.Add("Mute", "Mute");
            Initi();
            SetColor();
        }
        private ToolTip _toolTip;
        private System.Collections.Generic.Dictionary<string, string> _textList = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>
        /// Starts muted, so SetColor in the constructor paints OGain red.
        /// </summary>
        private bool _mute = true;
        private string _outputName;
        private int _space = 10;
        /// <summary>
        /// 是否静音
        /// </summary>
        [Description("是否静音"), Category("附加属性")]
        public bool Mute
        {
            get { return _mute; }
            set
            {
                _mute = value;
                if (value)
                {
                    this.OGain.Text = _textList["Mute"];
                    this.OGain.BaseColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.OGain.Text = _textList["Gain"];
                    this.OGain.BaseColor = AppControl.ControlMess.AppColor;
                }
            }
        }
        /// <summary>
        /// 按钮间距
        /// </summary>
        [Description("按钮间距"), Category("附加属性")]
        public int Space
        {
            get { return _space; }
            set
            {
                _space = value;
                Initi();
            }
        }
        /// <summary>
        /// 输出标签
        /// </summary>
        [Category("附加属性"), Description("输出标签")]
        public string OutText
        {
            get { return this.lbl_text.Text; }
            set { this.lbl_text.Text = value; }
        }
        /// <summary>
        /// 输出标识
        /// </summary>
        [Category("附加属性"), Description("表示该控件的输出通道身份标识")]
        public string OutputName
        {
            get { return _outputName; }
            set { _outputName = value; }
        }
        /// <summary>
        /// 输出标签宽度
        /// </summary>
        [Category("附加属性"), Description("输出标签宽度")]
        public int LableWidth
        {
            get { return this.lbl_text.Width; }
            set
            {
                this.lbl_text.Width = value;
                Initi();
            }
        }
        private EventHandler _ButtonClick = null;

        /// <summary>
        /// 按钮事件
        /// </summary>
        [Description("按钮事件"), Category("附加属性")]
        public event EventHandler ButtonClick
        {
            // Custom accessors keep subscribers in the private delegate that btn_Click invokes.
            add { _ButtonClick = (EventHandler)System.Delegate.Combine(_ButtonClick, value); }
            remove { _ButtonClick = (EventHandler)System.Delegate.Remove(_ButtonClick, value); }
        }
        //按钮事件
        private void btn_Click(Object sender, EventArgs e)
        {
            // The sender passed on is the clicked button, so a handler can tell the buttons apart
            // by it.
            if (_ButtonClick != null) _ButtonClick(sender, e);
        }
        private void btn_MouseEnter(Object sender, EventArgs e)
        {
            var myButton = sender as AppControl.MyBaseButton;
            // Buttons with no Tag text get no tooltip.
            if (myButton.Tag == null || myButton.Tag.ToString() == "") return;
            _toolTip.Active = true;
            _toolTip.SetToolTip(myButton, myButton.Tag.ToString());
        }
        private void btn_MouseLeave(Object sender, EventArgs e)
        {
            // Deactivating the shared tooltip hides it until another tagged button is entered.
            _toolTip.Active = false;
        }
        private void Initi()
        {
            // The control is made twice as tall as the label. The line spans the full width and is
            // centred vertically, and every button shares OPEQ's vertically centred top.
            this.Height = lbl_text.Height * 2;
            this.p_Line.Width = this.Width;
            this.p_Line.Left = 0;
            this.p_Line.Top = (this.Height - p_Line.Height) / 2;
            this.OPEQ.Top = (this.Height - OPEQ.Height) / 2;
            // Buttons run left to right as OPEQ, Delay, OGain, Limiter, each placed _space after
            // the previous right edge, and the label sits 5 pixels after Limiter. With Space 10
            // and buttons 40 wide, the buttons start at 10, 60, 110 and 160, and the label starts
            // at 205.
            this.OPEQ.Left = _space;
            this.Delay.Top = OPEQ.Top;
            this.Delay.Left = OPEQ.Right + _space;
            this.OGain.Top = OPEQ.Top;
            this.OGain.Left = Delay.Right + _space;
            this.Limiter.Top = OPEQ.Top;
            this.Limiter.Left = OGain.Right + _space;
            this.lbl_text.Left = this.Limiter.Right + 5;
            SetColor();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Initi();
        }
        /// <summary>
        /// 获取控件中静态文字
        /// </summary>
        /// <returns></returns>
        public string GetLableText()
        {
            // The result reads 'Limiter|text;OPEQ|text;Delay|text;Gain|text;Mute|text', and the
            // last entry has no trailing semicolon.
            string ref_str = "";
            ref_str += this.Limiter.Name + "|" + this.Limiter.Text + ";";
            ref_str += this.OPEQ.Name + "|" + this.OPEQ.Text + ";";
            ref_str += this.Delay.Name + "|" + this.Delay.Text + ";";
            ref_str += "Gain|" + _textList["Gain"] + ";";
            ref_str += "Mute|" + _textList["Mute"];
            return ref_str;
        }
        /// <summary>
        /// 设置控件静态文字
        /// </summary>
        /// <param name="NameAndTexts"></param>
        public void SetLableText(string NameAndTexts)
        {
            // Any exception while applying the texts is swallowed, and the entries applied up to
            // that point stay in place.
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts)) return;
                string[] Texts = NameAndTexts.Split(';');
                foreach (var s in Texts)
                {
                    string[] NameText = s.Split('|');
                    // Entries without a '|' are skipped, and any parts after the second are
                    // ignored.
                    if (NameText.Length < 2) continue;
                    // Gain and Mute are not control names; they only update the stored texts,
                    // which are applied to OGain after the loop.
                    if (NameText[0] == "Gain" || NameText[0] == "Mute")
                    {
                        _textList[NameText[0]] = NameText[1];
                        continue;
                    }
                    // Other names are searched through all nested controls; a name that matches no
                    // control is ignored.
                    Control[] found = this.Controls.Find(NameText[0], true);
                    if (found.Length == 0) continue;
                    Control c = found[0];
                    if (c == null) continue;
                    c.Text = NameText[1];
                }
                // Refreshes OGain from the current mute state so that a changed Gain or Mute text
                // shows at once.
                this.OGain.Text = _mute ? _textList["Mute"] : _textList["Gain"];
            }
            catch { }
        }

        ///     设置控件颜色和按钮颜色
        private void SetColor()
        {
            // Gives all four buttons the application colour, and OGain red while muted.
            System.Drawing.Color mycolor = AppControl.ControlMess.AppColor;
            OGain.BaseColor = _mute ? System.Drawing.Color.Red : mycolor;
            Limiter.BaseColor = mycolor;
            OPEQ.BaseColor = mycolor;
            Delay.BaseColor = mycolor;
        }
    }
}

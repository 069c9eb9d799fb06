/*
 * Shows one equalizer band as a single row: a type combo, frequency, Q and gain up-down boxes, a
 * second Q combo used for shelf types in two-step mode, and a bypass button, with the row's Text
 * painted in a strip at the left. Property setters push values into the child controls and enable,
 * disable, show or hide the Q and gain inputs according to the type name. Child events come back
 * out as the control's own events, and ChangeValue is set first so a ValueChanged handler can tell
 * which value moved. Focus and key-press events from children are passed through flags so the base
 * events fire only when a child started them. TBoxWidth and Coefficient set the widths, and Inlit
 * lays the children out left to right and sizes the control to fit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// 拉杆控件
    /// </summary>
    public partial class EqControl : UserControl, IText
    {

        #region////////////////////////////枚举/////////////////////

        /// <summary>
        /// Hi/Low架级别
        /// </summary>
        public enum SLVStep
        {

            /// <summary>
            /// With One, shelf types keep the single Q box but disable it (see TypeValue and
            /// cob_Type_MyTextChanged).
            /// </summary>
            One = 1,

            /// <summary>
            /// With Tow, shelf types hide txt_Q and show cob_SlvQ in its place, so Q can only be
            /// one of that combo's items.
            /// </summary>
            Tow = 2
        }


        /// <summary>
        /// 参数值类型
        /// </summary>
        public enum ValueType
        {

            /// <summary>
            /// 类型
            /// </summary>
            Type,

            /// <summary>
            /// 频率
            /// </summary>
            Freq,

            /// <summary>
            /// Q值
            /// </summary>
            Q,

            /// <summary>
            /// 增益
            /// </summary>
            Gain,

            /// <summary>
            /// 旁通
            /// </summary>
            ByPass
        }

        #endregion

        #region////////////////////////变量定义//////////////////

        /// <summary>
        /// Only stored and returned through EqIndex; no shown code reads it.
        /// </summary>
        private int _eqIndex = 0;

        /// <summary>
        /// Display texts that are not control captions, keyed by name. "qText" is the prefix of the
        /// type-change confirmation question, and SetLableText can overwrite it.
        /// </summary>
        private Dictionary<string, string> _textList = new Dictionary<string, string>();

        /// <summary>
        /// Read only when the type changes, so changing it has no effect on the current layout
        /// until the type is set again.
        /// </summary>
        private SLVStep _hLSLVStep = SLVStep.One;

        /// <summary>
        /// Index into cob_Type.Items of the last confirmed type. It is compared with the combo's
        /// current index to spot a real change, and it is used to put the old text back when the
        /// user declines.
        /// </summary>
        private byte _typeValue = 0;

        /// <summary>
        /// Last value that changed. Each change path assigns it before raising events.
        /// </summary>
        private ValueType _changeValue = ValueType.Type;

        /// <summary>
        /// Frequency box width; the other inputs get this times _coefficient, e.g. 75 * 0.8 = 60.
        /// </summary>
        private int _tBoxWidth = 75;

        /// <summary>
        /// Ratio of the other inputs' widths to the frequency box width. Coefficient ignores values
        /// of zero or less.
        /// </summary>
        private float _coefficient = 0.8f;

        /// <summary>
        /// 1 means bypassed and the button is drawn red; any other value uses _btnColor.
        /// </summary>
        private byte _byPassValue = 0;

        /// <summary>
        /// Same colour as Color.Silver, the button's designer BaseColor.
        /// </summary>
        private Color _btnColor = Color.FromArgb(192, 192, 192);

        /// <summary>
        /// Width of the left strip where OnPaint draws Text; cob_Type starts at this x.
        /// </summary>
        private int txtwidth = 30;

        private bool _showUpDown = true;

        private bool _activity = false;

        /// <summary>
        /// Set by txt_KeyPress so OnKeyPress passes only child key presses on to base.
        /// </summary>
        private bool _isKeyPress = false;

        /// <summary>
        /// One tooltip shared by all up-down boxes; it is switched on when the mouse enters one and
        /// off when it leaves.
        /// </summary>
        private ToolTip tp = null;

        /// <summary>
        /// Set by txt_GotFocus so OnGotFocus passes only child focus on to base.
        /// </summary>
        private bool _focus = false;

        /// <summary>
        /// Set by txt_LostFocus and cleared by OnLostFocus once it passes the event to base.
        /// </summary>
        private bool _lostfocus = false;

        #endregion

        #region///////////////////构造函数//////////////////

        public EqControl()
        {
            InitializeComponent();
            // Double buffering and transparent back colour support are needed because Activity
            // switches BackColor to Color.Transparent and OnPaint draws the label itself.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer
                | ControlStyles.OptimizedDoubleBuffer, true);
            // Default question prefix; SetLableText can replace it with translated text.
            _textList.Add("qText", "是否确定把类型设为");
            tp = new ToolTip();
            // These override the designer settings: frequency shows no decimals, Q has no unit
            // (the designer set "dB"), and gain shows one decimal.
            txt_Freq.Places = 0;
            txt_Freq.MaxValue = 22000;
            txt_Freq.MinValue = 20;
            txt_Freq.Unit = "Hz";

            txt_Q.MaxValue = 15;
            txt_Q.MinValue = 0.27f;
            txt_Q.Places = 2;
            txt_Q.Unit = "";

            txt_Gain.MaxValue = 15;
            txt_Gain.MinValue = -15;
            txt_Gain.Places = 1;

            cob_Type.MyTextChanged += new EventHandler(cob_Type_MyTextChanged);
            cob_SlvQ.MyTextChanged += new EventHandler(cob_SlvQ_MyTextChanged);

            txt_Freq.ValueChanged += new EventHandler(txt_Freq_ValueChanged);
            txt_Q.ValueChanged += new EventHandler(txt_Q_ValueChanged);
            txt_Gain.ValueChanged += new EventHandler(txt_Gain_ValueChanged);

            btn_Bypass.Click += new EventHandler(btn_ByPass_Click);

            // Every child forwards GotFocus, LostFocus, KeyPress and Click to this control; only
            // the up-down boxes also get tooltip handlers.
            foreach (Control c in this.Controls)
            {

                if (c is MyUpDownText)
                {
                    MyUpDownText txt = c as MyUpDownText;
                    txt.MouseLeave += new EventHandler(txt_MouseLeave);
                    txt.MouseEnter += new EventHandler(txt_MouseEnter);
                    
                }

                c.GotFocus += new EventHandler(txt_GotFocus);

                c.LostFocus += new EventHandler(txt_LostFocus);

                c.KeyPress += new KeyPressEventHandler(txt_KeyPress);

                c.Click += new EventHandler(c_Click);
              
            }

            // Shows the first item ("PEQ" by default). _typeValue is 0, so if the combo raises
            // MyTextChanged here, cob_Type_MyTextChanged returns before asking anything.
            cob_Type.Text = cob_Type.Items[0];
            // The drop-down list is one pixel narrower than the combo, as in Coefficient.
            cob_Type.ItemWidth = cob_Type.Width - 1;

            // Starts the shelf Q combo on its first item, "0.71".
            cob_SlvQ.Text = cob_SlvQ.Items[0];

        }

        #endregion


        #region//////////////属性定义/////////////////

        /// <summary>
        /// 高低架拉杆级别
        /// </summary>
        [Description("高低架级别")]
        [Category("附加属性")]
        public SLVStep HLSLVStep
        {

            get { return _hLSLVStep; }

            // Only stores the step. The next TypeValue set or user type change applies it.
            set
            {

                _hLSLVStep = value;
            }
        }

        /// <summary>
        /// 文本
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("文本")]
        [Category("附加属性")]
        [Browsable(true)]
        public override string Text
        {
            // Text is the band label that OnPaint draws in the left strip. It is overridden so it
            // is browsable and serialized in the designer.
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// 频段值
        /// </summary>
        [Description("频段值")]
        [Category("附加属性")]
        public float FreqValue
        {
            get
            {
                return txt_Freq.Value;
            }
            set
            {
                // Direct pass-through; any FreqValueChanged or ValueChanged then depends on
                // whether txt_Freq raises ValueChanged when set in code.
                txt_Freq.Value = value;
            }
        }

        /// <summary>
        /// 滤波器类型
        /// </summary>
        [Category("附加属性"), Description("频段值")]
        public string[] TypeItems
        {
            get { return cob_Type.Items; }
            // Replacing the items changes what TypeValue indexes. The layout rules still match the
            // literal names "HSLV", "LSLV", "ALLPASS-1" and "ALLPASS-2".
            set
            {
                cob_Type.Items = value;
            }
        }

        /// <summary>
        /// 滤波器类型
        /// </summary>
        [Category("附加属性"), Description("类型")]
        public byte TypeValue
        {

            get
            {
                return _typeValue;
            }

            // Sets the type from code with no confirmation. _typeValue is assigned before the
            // combo text, so if cob_Type_MyTextChanged runs it sees index == _typeValue and
            // returns. A value past the end of Items throws on the indexer.
            set
            {
                _typeValue = value;
                cob_Type.Text = cob_Type.Items[_typeValue];
                // Shelf types: in two-step mode the Q box is replaced by cob_SlvQ, otherwise Q is
                // just disabled; gain stays usable. Unlike the change handler, this path does not
                // reset the Q value.
                if (cob_Type.Text == "HSLV" || cob_Type.Text == "LSLV")
                {
                    if (_hLSLVStep == SLVStep.Tow)
                    {
                        txt_Q.Visible = false;
                        cob_SlvQ.Visible = true;
                    }
                    else
                    {
                        txt_Q.Enabled = false;
                    }
                   
                    txt_Gain.Enabled = true;
                }
                else if (cob_Type.Text == "ALLPASS-1" || cob_Type.Text == "ALLPASS-2")
                {
                    // All-pass types have no gain, so gain is disabled; Q is brought back in
                    // either mode.
                    txt_Gain.Enabled = false;
                    if (_hLSLVStep == SLVStep.Tow)
                    {
                        txt_Q.Visible = true;
                        cob_SlvQ.Visible = false;
                    }
                    else
                    {
                        txt_Q.Enabled = true;
                    }
                }
                else
                {
                    // Any other name, e.g. "PEQ": Q box visible and enabled, gain enabled.
                    if (_hLSLVStep == SLVStep.Tow)
                    {
                        txt_Q.Visible = true;
                        cob_SlvQ.Visible = false;
                    }
                    else
                    {
                        txt_Q.Enabled = true;
                    }
                    txt_Gain.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Q值
        /// </summary>
        [Category("附加属性"), Description("Q值")]
        public float QValue
        {

            get
            {
                return txt_Q.Value;
            }

            // Keeps cob_SlvQ in step when the new Q is one of its items. For example, 0.71 formats
            // as "0.71", which matches, so the combo shows it; 0.5 formats as "0.50", which does
            // not match, so the combo is left unchanged.
            set
            {
                txt_Q.Value = value;
                // Formatting with "0.00" in the invariant culture gives the same form as the
                // items, e.g. 1 becomes "1.00", whatever the UI culture's decimal separator.
                if (Array.IndexOf(cob_SlvQ.Items, txt_Q.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)) > -1)
                {
                    cob_SlvQ.Text = txt_Q.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// 增益值
        /// </summary>
        [Description("增益值")]
        [Category("附加属性")]
        public float GainValue
        {
            get
            {
                return txt_Gain.Value;
            }
            set
            {
                txt_Gain.Value = value;
            }
        }

        /// <summary>
        /// 身份标识
        /// </summary>
        [Description("表示该控件的身份标识")]
        [Category("附加属性")]
        public int EqIndex
        {

            get { return _eqIndex; }

            set
            {

                _eqIndex = value;
            }
        }

        /// <summary>
        /// 参数值改变类型
        /// </summary>
        [DefaultValue(typeof(ValueType))]
        [Description("指示最后一次改变的是哪个值")]
        [Category("附加属性")]
        public ValueType ChangeValue
        {

            // Events only set this; a setter call from outside just overwrites it.
            get
            {
                return _changeValue;
            }

            set
            {
                _changeValue = value;
            }
        }

        /// <summary>
        /// Q文本框是否可用
        /// </summary>
        [Category("附加属性"), Description("值输入框是否可用"), DefaultValue(true)]
        public bool QEnable
        {
            // Reads and writes txt_Q directly, so a later type change can override it.
            get
            {
                return txt_Q.Enabled;
            }
            set
            {
                txt_Q.Enabled = value;
            }
        }


        /// <summary>
        /// 频段输入框的宽度
        /// </summary>
        [Category("附加属性")]
       [Description("指示频段输入框的宽度"), DefaultValue(0.8f)]
        public int TBoxWidth
        {
            // Example with 100 and the default 0.8: type 80 (list 80), frequency 100, Q and gain
            // 80, cob_SlvQ 80 (list 79), bypass 80; then Inlit places them.
            set
            {
                _tBoxWidth = value;
                cob_Type.Width = (int)(_tBoxWidth * _coefficient);
                cob_Type.ItemWidth = cob_Type.Width;
                txt_Freq.Width = _tBoxWidth;
                txt_Gain.Width = (int)(_tBoxWidth * _coefficient);
                txt_Q.Width = (int)(_tBoxWidth * _coefficient);
                cob_SlvQ.Width = txt_Q.Width;
                cob_SlvQ.ItemWidth = cob_SlvQ.Width - 1;
                btn_Bypass.Width = (int)(_tBoxWidth * _coefficient);
                Inlit();
            }
            get { return _tBoxWidth; }
        }


        /// <summary>
        /// 其他项宽度与频段宽度的比值
        /// </summary>
        [Description("指示其他输入框宽度与频段输入框宽度的比例")]
        [DefaultValue(0.8f)]
        [Category("附加属性")]
        public float Coefficient
        {
            set
            {
                // Zero or negative ratios are ignored so widths never become zero or negative.
                if (value <= 0)
                    return;

                _coefficient = value;
                cob_Type.Width = (int)(_tBoxWidth * _coefficient);
                cob_Type.ItemWidth = cob_Type.Width - 1;
                txt_Freq.Width = _tBoxWidth;
                txt_Gain.Width = (int)(_tBoxWidth * _coefficient);
                txt_Q.Width = (int)(_tBoxWidth * _coefficient);
                cob_SlvQ.Width = txt_Q.Width;
                cob_SlvQ.ItemWidth = cob_SlvQ.Width - 1;
                btn_Bypass.Width = (int)(_tBoxWidth * _coefficient);
                Inlit();
            }
            get { return _coefficient; }
        }

        /// <summary>
        /// 是否旁通
        /// </summary>
        [Description("指示当前是否旁通模式")]
        [Category("附加属性"), DefaultValue(false)]
        public byte ByPassValue
        {
            get
            {
                return _byPassValue;
            }
            set
            {
                // Only 1 turns the button red; 0, 2 and any other value give the normal colour.
                _byPassValue = value;
                if (_byPassValue == 1)
                {
                    btn_Bypass.BaseColor = Color.Red;
                }
                else
                {
                    btn_Bypass.BaseColor = _btnColor;

                }
            }
        }

        /// <summary>
        /// 按钮背景色
        /// </summary>
        [Category("附加属性"), Description("旁通按钮正常背景色"), DefaultValue(typeof(Color))]
        public Color ButtonColor
        {
            set
            {
                _btnColor = value;
                // While bypassed the button stays red; the new colour shows once bypass is
                // cleared.
                if (_byPassValue != 1)
                {
                    btn_Bypass.BaseColor = _btnColor;
                }
            }
            get
            {
                return _btnColor;
            }
        }

        /// <summary>
        /// 按钮字体颜色
        /// </summary>
        [Description("按钮的字体颜色"), DefaultValue(typeof(Color))]
        [Category("附加属性")]
        public Color ButtonFontColor
        {
            get
            {
                return btn_Bypass.ForeColor;
            }
            set
            {
                btn_Bypass.ForeColor = value;
            }
        }

        /// <summary>
        /// 旁通按钮字体
        /// </summary>
        [Category("附加属性"), Description("按钮的字体"), DefaultValue(typeof(Color))]
        public Font ButtonFont
        {
            get
            {
                return btn_Bypass.Font;
            }
            set
            {
                btn_Bypass.Font = value;
            }
        }

        /// <summary>
        /// 是否显示图片样式
        /// </summary>
        [Category("附加属性")]
        [Description("指示拉杆控件按钮是否显示图片样式")]
        public bool ShowBtnBorder
        {
            set
            {
                btn_Bypass.ShowBorder = value;
            }

            get
            {

                return btn_Bypass.ShowBorder;
            }
        }

        /// <summary>
        /// Places the children in a row 5 pixels apart, starting at txtwidth. Defaults traced: type
        /// at 30 (width 60, right 90), frequency at 95 (right 170), Q at 175 (right 235), gain at
        /// 240 (right 300), button at 305 (right 365), control width 367. cob_SlvQ shares txt_Q's
        /// spot, since only one of them is visible.
        /// </summary>
        private void Inlit()
        {

            // Setting Height or Width raises OnSizeChanged, which runs Inlit again. The second
            // pass sets the same sizes, so no further SizeChanged follows and the recursion stops.
            this.Height = cob_Type.Height;
            cob_Type.Location = new Point(txtwidth, 0);
            txt_Freq.Location = new Point(cob_Type.Right + 5, 0);
            txt_Q.Location = new Point(txt_Freq.Right + 5, 0);
            cob_SlvQ.Location = txt_Q.Location;
            txt_Gain.Location = new Point(txt_Q.Right + 5, 0);
            btn_Bypass.Location = new Point(txt_Gain.Right + 5, 1);
            this.Width = btn_Bypass.Right + 2;
        }

        /// <summary>
        /// 是否显示UpDown按钮
        /// </summary>
        [Category("附加属性"), Description("指示是否显示UpDown按钮"), DefaultValue(true)]
        public bool ShowUpDown
        {
            set
            {
                // Applies to the three up-down boxes only; the combos are not affected.
                _showUpDown = value;
                txt_Freq.ShowUpDown = _showUpDown;
                txt_Q.ShowUpDown = _showUpDown;
                txt_Gain.ShowUpDown = _showUpDown;
            }
            get
            {
                return _showUpDown;
            }
        }

        /// <summary>
        /// 是否当前的活动控件
        /// </summary>
        [Category("附加属性")]
        [DefaultValue(false)]
        [Description("指示控件是否当前的活动控件")]
        public bool Activity
        {

            set
            {

                _activity = value;
                // The active row takes the shared ControlMess.AppColor; inactive rows are
                // transparent. Invalidate repaints the label strip.
                if (value)
                {
                    this.BackColor = ControlMess.AppColor;
                }
                else
                {
                    this.BackColor = Color.Transparent;
                }
                this.Invalidate();
            }

            get
            {

                return _activity;
            }
        }

        [Description("增益步进值"), Category("附加属性")]
        public float GainIncrement
        {

            set
            {

                // Step used by txt_Gain's own up/down handling.
                txt_Gain.Increment = value;
            }
            get
            {
                return txt_Gain.Increment;
            }
        }

        [Description("Q值步进值"), Category("附加属性")]
        public float QIncrement
        {

            set
            {

                txt_Q.Increment = value;
            }
            get
            {
                return txt_Q.Increment;
            }
        }

        #endregion

        /// <summary>
        /// Returns "btn_Bypass|&lt;caption&gt;;qText|&lt;question prefix&gt;", the same
        /// name|text;name|text form that SetLableText reads.
        /// </summary>
        public string GetLableText()
        {
            string text = "";
            text += (btn_Bypass.Name + "|" + btn_Bypass.Text + ";");
            text += ("qText" + "|" + _textList["qText"]);

            return text;
        }

        /// <summary>
        /// Each ';'-separated entry is name|text; entries without a '|' are skipped, and parts
        /// after the second are ignored. _textList keys win over control names. Otherwise the first
        /// control found by that name, searched recursively, gets the text only if it is a
        /// MyBaseButton. Any exception is swallowed and leaves the earlier entries applied.
        /// </summary>
        public void SetLableText(string NameAndTexts)
        {
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts))
                    return;
                string[] texts = NameAndTexts.Split(';');
                foreach (string t in texts)
                {
                    string[] nameText = t.Split('|');
                    if (nameText.Length < 2)
                        continue;
                    if (_textList.ContainsKey(nameText[0]))
                    {
                        _textList[nameText[0]] = nameText[1];
                        continue;
                    }
                    Control[] ctls = this.Controls.Find(nameText[0], true);
                    if (ctls.Length == 0)
                        continue;

                    MyBaseButton btn = ctls[0] as MyBaseButton;
                    if (btn == null)
                        continue;

                    btn.Text = nameText[1];

                }
            }
            catch
            {

            }

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Any resize re-runs the layout, so the control's size always follows its children and
            // cannot be set freely.
            Inlit();

        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);

        }

        /// <summary>
        /// 重写绘制方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The label is drawn in bold Arial, centred both ways in a txtwidth-wide rectangle
            // whose height is the measured text height. The rectangle's top is set so the text
            // sits in the middle of the control's height.
            using (Font fontNmae = new Font("Arial", 10.5f, FontStyle.Bold))
            using (StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox))
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                float textHeight = g.MeasureString(base.Text, fontNmae).Height;

                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                g.DrawString(Text, fontNmae, brush, new RectangleF(0, (Height - textHeight) / 2f, txtwidth, textHeight), format);
            }

            // The base paint runs after the label is drawn, so Paint subscribers draw on top of
            // it.
            base.OnPaint(e);
        }

        #region //////////////////////////内部事件定义///////////////////

        /// <summary>
        /// 任何值改变
        /// </summary>
        [Description("控件的任何一个值改变时触发")]
        [Category("附加属性")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// 类型值改变
        /// </summary>
        [Category("附加属性"), Description("类型文本改变时触发")]
        public event EventHandler TypeValueChanged;

        /// <summary>
        /// 类型改变
        /// </summary>
        private void cob_Type_MyTextChanged(object sender, EventArgs e)
        {

            // -1 if the text is not in Items. The cast at 920 then stores 255.
            int indx = Array.IndexOf(cob_Type.Items, cob_Type.Text);

            // Stops the question when the text is set back to the confirmed type, e.g. by the
            // revert below or by the TypeValue setter.
            if (indx == _typeValue)
                return;

            // Built as prefix, space, new type name, then a full-width question mark.
            string question = _textList["qText"] + " " + cob_Type.Text + " ？";
            if (AppCommon.ShowYesNoQuestion(question) != DialogResult.Yes)
            {
                // Declining puts the old type text back; that change re-enters this handler and
                // stops at the index check.
                cob_Type.Text = cob_Type.Items[_typeValue];
                return;
            }

            _typeValue = (byte)indx;
            // Shelf types force Q to 0.71; in two-step mode the combo is also set to "0.71" to
            // match.
            if (cob_Type.Text == "HSLV" || cob_Type.Text == "LSLV")
            {

                if (_hLSLVStep == SLVStep.Tow)
                {
                    txt_Q.Visible = false;
                    txt_Q.Value = 0.71f;
                    cob_SlvQ.Visible = true;
                    cob_SlvQ.Text = "0.71";
                }
                else
                {
                    txt_Q.Enabled = false;
                    txt_Q.Value = 0.71f;
                }

                txt_Gain.Enabled = true;
            }
            else if (cob_Type.Text == "ALLPASS-1" || cob_Type.Text == "ALLPASS-2")
            {
                // All-pass types have no gain, so gain is reset to 0 before it is disabled.
                txt_Gain.Value = 0;
                txt_Gain.Enabled = false;
                if (_hLSLVStep == SLVStep.Tow)
                {
                    txt_Q.Visible = true;
                    cob_SlvQ.Visible = false;
                }
                else
                {
                    txt_Q.Enabled = true;
                }
            }
            else
            {
                if (_hLSLVStep == SLVStep.Tow)
                {
                    txt_Q.Visible = true;
                    cob_SlvQ.Visible = false;
                }
                else
                {
                    txt_Q.Enabled = true;
                }
                txt_Gain.Enabled = true;
            }
            // Set after the Q and gain resets above, so ChangeValue reads Type when
            // TypeValueChanged and ValueChanged fire, even if those resets raised their own events
            // first.
            _changeValue = ValueType.Type;
            if (TypeValueChanged != null)
            {
                TypeValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }

        }

        /// <summary>
        /// 改变Q文本改变
        /// </summary>
        private void cob_SlvQ_MyTextChanged(object sender, EventArgs e)
        {
            // float.Parse reads the combo text, for example "0.71" or "1.00", in the invariant
            // culture that the items are written in. When it equals the current Q, the handler
            // returns. This stops a second event when the QValue setter itself moves the combo.
            float qValue = txt_Q.Value;

            if (float.Parse(cob_SlvQ.Text, System.Globalization.CultureInfo.InvariantCulture) == qValue)
                return;
            // The parsed item becomes the box value; the Q events are raised below, as they are
            // for changes made in the box.
            txt_Q.Value = float.Parse(cob_SlvQ.Text, System.Globalization.CultureInfo.InvariantCulture);
            _changeValue = ValueType.Q;
            if (EqValueChanged != null)
            {
                EqValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// 频段值改变
        /// </summary>
        [Description("频段值改变时触发")]
        [Category("附加属性")]
        public event EventHandler FreqValueChanged;

        /// <summary>
        /// 频段发生改变
        /// </summary>
        private void txt_Freq_ValueChanged(object sender, EventArgs e)
        {
            // Each value handler records its kind, raises its own event, then the general
            // ValueChanged, so both kinds of subscriber see ChangeValue already set.
            _changeValue = ValueType.Freq;

            if (FreqValueChanged != null)
            {
                FreqValueChanged(this, e);
            }

            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Q值改变
        /// </summary>
        [Description("Q值改变时触发")]
        [Category("附加属性")]
        public event EventHandler EqValueChanged;

        /// <summary>
        /// Q值改变
        /// </summary>
        private void txt_Q_ValueChanged(object sender, EventArgs e)
        {
            _changeValue = ValueType.Q;

            if (EqValueChanged != null)
            {
                EqValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// 增益值改变
        /// </summary>
        [Category("附加属性"), Description("增益值改变时触发")]
        public event EventHandler GainValueChanged;

        /// <summary>
        /// 增益值改变
        /// </summary>
        private void txt_Gain_ValueChanged(object sender, EventArgs e)
        {
            _changeValue = ValueType.Gain;

            if (GainValueChanged != null)
            {
                GainValueChanged(this, e);
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// 旁通按钮按下
        /// </summary>
        [Description("旁通按钮按下时触发"), Category("附加属性")]
        public event EventHandler ByPassButtonClick;

        /// <summary>
        /// 旁通按钮按下
        /// </summary>
        private void btn_ByPass_Click(object sender, EventArgs e)
        {
            // Toggles through the property so the button colour updates too; any value other than
            // 1 becomes 1.
            if (ByPassValue == 1)
            {
                ByPassValue = 0;
            }
            else
            {

                ByPassValue = 1;
            }

            // Recorded after the toggle so handlers read the new ByPassValue.
            _changeValue = ValueType.ByPass;

            if (ByPassButtonClick != null)
            {
                ByPassButtonClick(this, e);
            }

            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        #endregion

        /// <summary>
        /// 控件的值改变,针对输入框类型
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Records which input is being typed in before any value event. cob_SlvQ and
            // btn_Bypass are not listed, so typing in them leaves ChangeValue as it was.
            Control c = sender as Control;
            switch (c.Name)
            {
                case "txt_Freq":
                    _changeValue = ValueType.Freq;
                    break;
                case "txt_Q":
                    _changeValue = ValueType.Q;
                    break;
                case "txt_Gain":
                    _changeValue = ValueType.Gain;
                    break;
                case "cob_Type":
                    _changeValue = ValueType.Type;
                    break;
            }
            // The flag lets the override pass this child key press, with the child's arguments, to
            // the control's KeyPress subscribers.
            _isKeyPress = true;
            OnKeyPress(e);
        }

        private void txt_MouseEnter(object sender, EventArgs e)
        {
            MyUpDownText txt = sender as MyUpDownText;
            tp.Active = true;
            // The tip is the box name without "txt_", e.g. "Freq", "Q" or "Gain".
            tp.SetToolTip(txt, txt.Name.Replace("txt_", ""));
        }

        private void txt_MouseLeave(object sender, EventArgs e)
        {
            tp.Active = false;
        }

        private void txt_GotFocus(object sender, EventArgs e)
        {
            // The flag lets the override pass this call on to base.
            _focus = true;
            OnGotFocus(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Without the flag the call is dropped, so GotFocus fires only when focus came from a
            // child.
            if (!_focus)
                return;
            base.OnGotFocus(e);
            _focus = false;
        }

        private void txt_LostFocus(object sender, EventArgs e)
        {
            _lostfocus = true;
            // Calls the base method directly rather than the override, and leaves the flag set.
            base.OnLostFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Passes the event on only while the flag is set, then clears it.
            if (!_lostfocus)
                return;
            base.OnLostFocus(e);
            _lostfocus = false;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Key presses that do not come through txt_KeyPress are dropped.
            if (!_isKeyPress)
                return;
            base.OnKeyPress(e);
            _isKeyPress = false;
        }

        private void c_Click(object sender, EventArgs e)
        {
            // A click on any child is raised as a click on the whole row.
            this.OnClick(e);
        }
    }
}

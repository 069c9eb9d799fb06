using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 带单位和上下按钮的数值输入框
    /// </summary>
    public class MyUpDownText : MyBaseTextBox
    {
        #region 字段

        float _value = 0f;
        float _minValue = 0f;
        float _maxValue = 100f;
        float _increment = 1f;
        int _places = 2;
        string _unit = "";
        bool _showUpDown = true;

        /// <summary>
        /// 最近一次显示的文本，用于判断用户是否改过文本
        /// </summary>
        string _shownText = "";

        /// <summary>
        /// 上下按钮的宽度
        /// </summary>
        const int UpDownWidth = 14;

        #endregion

        public MyUpDownText()
        {
            txt.KeyDown += new KeyEventHandler(txt_KeyDown);
            txt.Leave += new EventHandler(txt_Leave);
            ShowValue();
        }

        #region 属性

        /// <summary>
        /// 控件的值，限制在最小值与最大值之间；代码赋值不触发ValueChanged
        /// </summary>
        [Category("附加属性"), Description("控件的值")]
        public float Value
        {
            get { return _value; }
            set
            {
                _value = Limit(value);
                ShowValue();
            }
        }

        /// <summary>
        /// 文本，只含数值不含单位；赋值时同时改变Value
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("附加属性"), Description("文本")]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                float v;
                if (value != null && float.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out v))
                {
                    _value = Limit(v);
                }
                ShowValue();
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [Category("附加属性"), Description("最小值")]
        public float MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        [Category("附加属性"), Description("最大值")]
        public float MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        /// <summary>
        /// 点击上下按钮时的步长
        /// </summary>
        [Category("附加属性"), Description("点击上下按钮时的步长")]
        public float Increment
        {
            get { return _increment; }
            set { _increment = value; }
        }

        /// <summary>
        /// 显示的小数位数
        /// </summary>
        [Category("附加属性"), Description("显示的小数位数")]
        public int Places
        {
            get { return _places; }
            set
            {
                _places = Math.Max(0, value);
                ShowValue();
            }
        }

        /// <summary>
        /// 单位，显示在数值右边
        /// </summary>
        [Category("附加属性"), Description("单位")]
        public string Unit
        {
            get { return _unit; }
            set
            {
                _unit = value ?? "";
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// 是否显示上下按钮
        /// </summary>
        [Category("附加属性"), Description("是否显示上下按钮")]
        public bool ShowUpDown
        {
            get { return _showUpDown; }
            set
            {
                _showUpDown = value;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// 单位与上下按钮所占的宽度
        /// </summary>
        protected override int ButtonWidth
        {
            get
            {
                int unit = _unit.Length == 0 ? 0 : TextRenderer.MeasureText(_unit, Font).Width;
                return unit + (_showUpDown ? UpDownWidth : 0);
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 用户键入或点击上下按钮改变值时触发
        /// </summary>
        [Category("附加属性"), Description("用户改变值时触发")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// 点击上下按钮时触发
        /// </summary>
        [Category("附加属性"), Description("点击上下按钮时触发")]
        public event EventHandler UpDownClick;

        #endregion

        #region 方法

        private float Limit(float value)
        {
            return Math.Max(_minValue, Math.Min(_maxValue, value));
        }

        /// <summary>
        /// 按小数位数显示当前值
        /// </summary>
        private void ShowValue()
        {
            _shownText = _value.ToString("F" + _places, CultureInfo.CurrentCulture);
            base.Text = _shownText;
        }

        /// <summary>
        /// 用户改变了值：显示并在值有变化时触发ValueChanged
        /// </summary>
        private void SetByUser(float value)
        {
            float pre = _value;
            Value = value;
            if (pre != _value && ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 确认键入的文本，无法解析时恢复原值
        /// </summary>
        private void Commit()
        {
            float v;
            if (base.Text == _shownText)
            {
                return;
            }

            if (float.TryParse(base.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v))
            {
                // 按显示的小数位数取值，使保存和发送的值与显示的一致
                SetByUser(float.Parse(v.ToString("F" + _places, CultureInfo.CurrentCulture), CultureInfo.CurrentCulture));
            }
            else
            {
                ShowValue();
            }
        }

        protected override bool AcceptChar(char c)
        {
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            return char.IsControl(c) || char.IsDigit(c) || nf.NegativeSign.IndexOf(c) >= 0 || nf.NumberDecimalSeparator.IndexOf(c) >= 0;
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Commit();
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Leave(object sender, EventArgs e)
        {
            Commit();
        }

        protected override void OnButtonDown(Point p)
        {
            if (!_showUpDown || ReadOnly || p.X < Width - 1 - UpDownWidth)
            {
                return;
            }

            SetByUser(_value + (p.Y < Height / 2 ? _increment : -_increment));
            if (UpDownClick != null)
            {
                UpDownClick(this, EventArgs.Empty);
            }
        }

        protected override void DrawButton(Graphics g, Rectangle rect)
        {
            Rectangle unit = rect;
            if (_showUpDown)
            {
                unit.Width -= UpDownWidth;
                Rectangle up = new Rectangle(unit.Right, rect.Y, UpDownWidth, rect.Height / 2);
                Rectangle down = new Rectangle(unit.Right, up.Bottom, UpDownWidth, rect.Height - up.Height);
                DrawArrow(g, up, true);
                DrawArrow(g, down, false);
            }

            TextRenderer.DrawText(g, _unit, Font, unit, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        #endregion
    }
}

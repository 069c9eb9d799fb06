using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 高通/低通设置条：频率、斜率和旁通
    /// </summary>
    public class MyHighLowTextBar : MyBaseTextBar
    {
        #region 枚举

        /// <summary>
        /// 刻度样式
        /// </summary>
        public enum TickMode
        {
            /// <summary>
            /// 普通
            /// </summary>
            Normal
        }

        /// <summary>
        /// 引起ValueChanged的值
        /// </summary>
        public enum ChangeType
        {
            /// <summary>
            /// 无
            /// </summary>
            None,
            /// <summary>
            /// 频率
            /// </summary>
            Fc,
            /// <summary>
            /// 斜率
            /// </summary>
            Slope,
            /// <summary>
            /// 旁通
            /// </summary>
            Bypass
        }

        #endregion

        #region 变量

        private MyBaseButton btn_Bypass = new MyBaseButton();
        private MyComboBox cob_Slope = new MyComboBox();
        private string[] _slopeItems = new string[0];
        private byte[] _slopeValues;
        private byte _slopeId;
        private byte _bypassValue;
        private Color _buttonColor = ControlMess.AppColor;
        private Color _lineColor = Color.Gray;
        private int _btnWidth = 65;
        private bool _showTracBar = true;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MyHighLowTextBar()
            : base(true, "Hz", 0)
        {
            btn_Bypass.Name = "btn_Bypass";
            btn_Bypass.Text = "Bypass";
            btn_Bypass.Click += new EventHandler(btn_Bypass_Click);
            cob_Slope.DropDownStyle = ComboBoxStyle.DropDownList;
            cob_Slope.ReadOnly = true;
            cob_Slope.MyTextChanged += new EventHandler(cob_Slope_MyTextChanged);
            _bar.ValueChanged += new EventHandler(fc_ValueChanged);
            _bar.UpDownClick += new EventHandler(fc_UpDownClick);
            Controls.Add(_bar.Text);
            Controls.Add(cob_Slope);
            Controls.Add(btn_Bypass);
            Controls.Add(_bar.Bar);
            Size = new Size(385, 59);
            BypassValue = 0;
        }

        #region 属性

        /// <summary>
        /// 最近一次ValueChanged是由哪个值引起的
        /// </summary>
        [Category("附加属性"), Description("引起ValueChanged的值")]
        public ChangeType ChangeValue { get; set; }

        /// <summary>
        /// 频率(Hz)，代码赋值不触发事件
        /// </summary>
        [Category("附加属性"), Description("频率")]
        public float FcValue
        {
            get { return _bar.Value; }
            set { _bar.Value = value; }
        }

        /// <summary>
        /// 斜率名称列表
        /// </summary>
        [Category("附加属性"), Description("斜率名称列表")]
        public string[] SlopeItems
        {
            get { return _slopeItems; }
            set
            {
                _slopeItems = value ?? new string[0];
                cob_Slope.Items = _slopeItems;
                SlopeId = _slopeId;
            }
        }

        /// <summary>
        /// 斜率代码列表，与名称一一对应
        /// </summary>
        [Category("附加属性"), Description("斜率代码列表")]
        public byte[] SlopeValues
        {
            get { return _slopeValues; }
            set { _slopeValues = value; }
        }

        /// <summary>
        /// 斜率序号，代码赋值不触发事件
        /// </summary>
        [Category("附加属性"), Description("斜率序号")]
        public byte SlopeId
        {
            get { return _slopeId; }
            set
            {
                // 先记下序号，文本改变时序号相同便不触发事件
                _slopeId = value;
                cob_Slope.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 斜率代码，赋值时选中对应的序号
        /// </summary>
        [Category("附加属性"), Description("斜率代码")]
        public byte SlopeValue
        {
            get { return _slopeValues != null && _slopeId < _slopeValues.Length ? _slopeValues[_slopeId] : _slopeId; }
            set
            {
                int i = _slopeValues == null ? value : Array.IndexOf(_slopeValues, value);
                if (i >= 0)
                    SlopeId = (byte)i;
            }
        }

        /// <summary>
        /// 旁通：1 旁通（按钮变红），0 有效
        /// </summary>
        [Category("附加属性"), Description("旁通")]
        public byte BypassValue
        {
            get { return _bypassValue; }
            set
            {
                _bypassValue = value;
                btn_Bypass.BaseColor = _bypassValue == 1 ? Color.Red : _buttonColor;
            }
        }

        /// <summary>
        /// 旁通按钮颜色
        /// </summary>
        [Category("附加属性"), Description("旁通按钮颜色")]
        public Color ButtonColor
        {
            get { return _buttonColor; }
            set { _buttonColor = value; BypassValue = _bypassValue; }
        }

        /// <summary>
        /// 旁通按钮字体
        /// </summary>
        [Category("附加属性"), Description("旁通按钮字体")]
        public Font ButtonFont
        {
            get { return btn_Bypass.Font; }
            set { btn_Bypass.Font = value; }
        }

        /// <summary>
        /// 旁通按钮文字颜色
        /// </summary>
        [Category("附加属性"), Description("旁通按钮文字颜色")]
        public Color ButtonFontColor
        {
            get { return btn_Bypass.ForeColor; }
            set { btn_Bypass.ForeColor = value; }
        }

        /// <summary>
        /// 是否显示旁通按钮边框
        /// </summary>
        [Category("附加属性"), Description("是否显示旁通按钮边框")]
        public bool ShowBtnBorder
        {
            get { return btn_Bypass.ShowBorder; }
            set { btn_Bypass.ShowBorder = value; }
        }

        /// <summary>
        /// 旁通按钮宽度
        /// </summary>
        [Category("附加属性"), Description("旁通按钮宽度")]
        public int BtnWidth
        {
            get { return _btnWidth; }
            set { _btnWidth = value; PerformLayout(); }
        }

        /// <summary>
        /// 底线颜色
        /// </summary>
        [Category("附加属性"), Description("底线颜色")]
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; Invalidate(); }
        }

        /// <summary>
        /// 是否显示频率拉杆
        /// </summary>
        [Category("附加属性"), Description("是否显示频率拉杆")]
        public bool ShowTracBar
        {
            get { return _showTracBar; }
            set { _showTracBar = value; _bar.Bar.Visible = value; PerformLayout(); }
        }

        /// <summary>
        /// 刻度样式
        /// </summary>
        [Category("附加属性"), Description("刻度样式")]
        public TickMode TickType { get; set; }

        #endregion

        #region 事件

        /// <summary>
        /// 用户改变频率、斜率或旁通时触发，ChangeValue指出改变的值
        /// </summary>
        [Category("附加属性"), Description("用户改变值时触发")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// 点击频率的上下按钮时触发
        /// </summary>
        [Category("附加属性"), Description("点击上下按钮时触发")]
        public event EventHandler UpDowClick;

        private void Changed(ChangeType type, EventArgs e)
        {
            ChangeValue = type;
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            BypassValue = (byte)(_bypassValue == 1 ? 0 : 1);
            Changed(ChangeType.Bypass, e);
        }

        private void cob_Slope_MyTextChanged(object sender, EventArgs e)
        {
            if (cob_Slope.SelectedIndex < 0 || cob_Slope.SelectedIndex == _slopeId)
                return;
            _slopeId = (byte)cob_Slope.SelectedIndex;
            Changed(ChangeType.Slope, e);
        }

        private void fc_ValueChanged(object sender, EventArgs e)
        {
            Changed(ChangeType.Fc, e);
        }

        private void fc_UpDownClick(object sender, EventArgs e)
        {
            ChangeValue = ChangeType.Fc;
            if (UpDowClick != null)
                UpDowClick(this, e);
        }

        #endregion

        #region 重写方法

        /// <summary>
        /// 一行：标题、频率、斜率、旁通；显示拉杆时拉杆在下一行
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int h = 24;
            int top = _showTracBar ? 3 : (Height - h) / 2;
            int x = 50;
            _bar.Text.Bounds = new Rectangle(x, top, 100, h);
            cob_Slope.Bounds = new Rectangle(_bar.Text.Right + 6, top, Math.Max(60, Width - _bar.Text.Right - _btnWidth - 18), h);
            btn_Bypass.Bounds = new Rectangle(Width - _btnWidth - 4, top, _btnWidth, h);
            _bar.Bar.Bounds = new Rectangle(x, top + h + 2, Width - x - 4, Math.Max(10, Height - top - h - 6));
        }

        /// <summary>
        /// 绘制标题和底线
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(2, 0, 48, _showTracBar ? 30 : Height);
            TextRenderer.DrawText(e.Graphics, Text, TextFont, title, TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            using (Pen pen = new Pen(_lineColor))
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
        }

        #endregion
    }
}

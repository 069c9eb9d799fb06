using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 高通/低通设置条：频率、斜率和旁通
    /// </summary>
    public class MyHighLowTextBar : UserControl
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
        private BarText _fc = new BarText(true, "Hz", 0);
        private string[] _slopeItems = new string[0];
        private byte[] _slopeValues;
        private byte _slopeId;
        private byte _bypassValue;
        private Color _buttonColor = ControlMess.AppColor;
        private Color _textColor = Color.DimGray;
        private Color _lineColor = Color.Gray;
        private Font _textFont = new Font("Arial", 10.5F, FontStyle.Bold);
        private int _btnWidth = 65;
        private bool _showTracBar = true;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MyHighLowTextBar()
        {
            btn_Bypass.Name = "btn_Bypass";
            btn_Bypass.Text = "Bypass";
            btn_Bypass.Click += new EventHandler(btn_Bypass_Click);
            cob_Slope.DropDownStyle = ComboBoxStyle.DropDownList;
            cob_Slope.ReadOnly = true;
            cob_Slope.MyTextChanged += new EventHandler(cob_Slope_MyTextChanged);
            _fc.ValueChanged += new EventHandler(fc_ValueChanged);
            _fc.UpDownClick += new EventHandler(fc_UpDownClick);
            Controls.Add(_fc.Text);
            Controls.Add(cob_Slope);
            Controls.Add(btn_Bypass);
            Controls.Add(_fc.Bar);
            Size = new Size(385, 59);
            BypassValue = 0;
        }

        #region 属性

        /// <summary>
        /// 高通"H"或低通"L"
        /// </summary>
        [Category("附加属性"), Description("高通H或低通L")]
        public string ChannelName { get; set; }

        /// <summary>
        /// 通道序号
        /// </summary>
        [Category("附加属性"), Description("通道序号")]
        public int ChannelId { get; set; }

        /// <summary>
        /// 控件序号
        /// </summary>
        [Category("附加属性"), Description("控件序号")]
        public object ControlIndex { get; set; }

        /// <summary>
        /// 模块地址
        /// </summary>
        [Category("附加属性"), Description("模块地址")]
        public int ModAddr { get; set; }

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
            get { return _fc.Value; }
            set { _fc.Value = value; }
        }

        /// <summary>
        /// 频率上限
        /// </summary>
        [Category("附加属性"), Description("频率上限")]
        public float MaxValue
        {
            get { return _fc.MaxValue; }
            set { _fc.MaxValue = value; }
        }

        /// <summary>
        /// 频率下限
        /// </summary>
        [Category("附加属性"), Description("频率下限")]
        public float MinValue
        {
            get { return _fc.MinValue; }
            set { _fc.MinValue = value; }
        }

        /// <summary>
        /// 频率步长
        /// </summary>
        [Category("附加属性"), Description("频率步长")]
        public float SmallChange
        {
            get { return _fc.SmallChange; }
            set { _fc.SmallChange = value; }
        }

        /// <summary>
        /// 频率单位
        /// </summary>
        [Category("附加属性"), Description("频率单位")]
        public string Unit
        {
            get { return _fc.Text.Unit; }
            set { _fc.Text.Unit = value; }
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
        /// 按钮是否用图片（保留）
        /// </summary>
        [Category("附加属性"), Description("按钮是否用图片")]
        public bool ButtonImage { get; set; }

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
        /// 标题颜色
        /// </summary>
        [Category("附加属性"), Description("标题颜色")]
        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; Invalidate(); }
        }

        /// <summary>
        /// 标题字体
        /// </summary>
        [Category("附加属性"), Description("标题字体")]
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; Invalidate(); }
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
            set { _showTracBar = value; _fc.Bar.Visible = value; PerformLayout(); }
        }

        /// <summary>
        /// 是否显示上下按钮
        /// </summary>
        [Category("附加属性"), Description("是否显示上下按钮")]
        public bool ShowUpDown
        {
            get { return _fc.Text.ShowUpDown; }
            set { _fc.Text.ShowUpDown = value; }
        }

        /// <summary>
        /// 拉杆刻度间隔（对数拉杆固定为十格）
        /// </summary>
        [Category("附加属性"), Description("拉杆刻度间隔")]
        public int TickFrequency
        {
            get { return _fc.TickFrequency; }
            set { _fc.TickFrequency = value; }
        }

        /// <summary>
        /// 大刻度间隔（保留）
        /// </summary>
        [Category("附加属性"), Description("大刻度间隔")]
        public int TickLargeStep { get; set; }

        /// <summary>
        /// 拉杆刻度位置
        /// </summary>
        [Category("附加属性"), Description("拉杆刻度位置")]
        public TickStyle TickStyle
        {
            get { return _fc.Bar.TickStyle; }
            set { _fc.Bar.TickStyle = value; }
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
            _fc.Text.Bounds = new Rectangle(x, top, 100, h);
            cob_Slope.Bounds = new Rectangle(_fc.Text.Right + 6, top, Math.Max(60, Width - _fc.Text.Right - _btnWidth - 18), h);
            btn_Bypass.Bounds = new Rectangle(Width - _btnWidth - 4, top, _btnWidth, h);
            _fc.Bar.Bounds = new Rectangle(x, top + h + 2, Width - x - 4, Math.Max(10, Height - top - h - 6));
        }

        /// <summary>
        /// 标题改变时重绘
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// 绘制标题和底线
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(2, 0, 48, _showTracBar ? 30 : Height);
            TextRenderer.DrawText(e.Graphics, Text, _textFont, title, _textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            using (Pen pen = new Pen(_lineColor))
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
        }

        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 带标题、竖直拉杆和数值框的增益条，可带反相和静音按钮
    /// </summary>
    public class MyNiceTextBar : MyBaseTextBar
    {
        #region 枚举

        /// <summary>
        /// 刻度样式
        /// </summary>
        public enum TickMode
        {
            /// <summary>
            /// 拉杆两边都有刻度
            /// </summary>
            Both
        }

        /// <summary>
        /// 标题样式
        /// </summary>
        public enum TitleMode
        {
            /// <summary>
            /// 色块和文字
            /// </summary>
            Both
        }

        #endregion

        #region 变量

        private const int TitleHeight = 26;     //标题高度
        private const int BtnHeight = 24;       //按钮和数值框高度

        private MyBaseButton btn_Phase = new MyBaseButton();
        private MyBaseButton btn_Mute = new MyBaseButton();
        private byte _phaseValue;
        private byte _muteValue;
        private Color _buttonColor = ControlMess.AppColor;
        private Color _titleBoxColor = ControlMess.AppColor;
        private int _upDownTextWith = 80;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MyNiceTextBar()
            : base(false, "dB", 1)
        {
            _bar.Bar.Orientation = Orientation.Vertical;
            _bar.ValueChanged += new EventHandler(gain_ValueChanged);
            _bar.BarMouseUp += new MouseEventHandler(gain_BarMouseUp);
            btn_Phase.Name = "btn_Phase";
            btn_Phase.Text = "Φ";
            btn_Phase.Visible = false;
            btn_Phase.Click += new EventHandler(btn_Phase_Click);
            btn_Mute.Name = "btn_Mute";
            btn_Mute.Text = "Mute";
            btn_Mute.Visible = false;
            btn_Mute.Click += new EventHandler(btn_Mute_Click);
            Controls.Add(_bar.Bar);
            Controls.Add(_bar.Text);
            Controls.Add(btn_Phase);
            Controls.Add(btn_Mute);
            Size = new Size(135, 338);
            PhaseValue = 0;
            MuteValue = 0;
        }

        #region 属性

        /// <summary>
        /// 增益(dB)，代码赋值不触发事件
        /// </summary>
        [Category("附加属性"), Description("增益")]
        public float Value
        {
            get { return _bar.Value; }
            set { _bar.Value = value; }
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        [Category("附加属性"), Description("小数位数")]
        public int Places
        {
            get { return _bar.Text.Places; }
            set { _bar.Text.Places = value; }
        }

        /// <summary>
        /// 反相：1 反相，0 正常
        /// </summary>
        [Category("附加属性"), Description("反相")]
        public byte PhaseValue
        {
            get { return _phaseValue; }
            set
            {
                _phaseValue = value;
                btn_Phase.BaseColor = _phaseValue == 1 ? Color.Red : _buttonColor;
            }
        }

        /// <summary>
        /// 静音：1 静音，0 正常
        /// </summary>
        [Category("附加属性"), Description("静音")]
        public byte MuteValue
        {
            get { return _muteValue; }
            set
            {
                _muteValue = value;
                btn_Mute.BaseColor = _muteValue == 1 ? Color.Red : _buttonColor;
            }
        }

        /// <summary>
        /// 是否显示反相按钮
        /// </summary>
        [Category("附加属性"), Description("是否显示反相按钮")]
        public bool ShowInvertButton
        {
            get { return btn_Phase.Visible; }
            set { btn_Phase.Visible = value; PerformLayout(); }
        }

        /// <summary>
        /// 是否显示静音按钮
        /// </summary>
        [Category("附加属性"), Description("是否显示静音按钮")]
        public bool ShowMuteButton
        {
            get { return btn_Mute.Visible; }
            set { btn_Mute.Visible = value; PerformLayout(); }
        }

        /// <summary>
        /// 数值框宽度
        /// </summary>
        [Category("附加属性"), Description("数值框宽度")]
        public int UpDownTextWith
        {
            get { return _upDownTextWith; }
            set { _upDownTextWith = value; PerformLayout(); }
        }

        /// <summary>
        /// 按钮颜色
        /// </summary>
        [Category("附加属性"), Description("按钮颜色")]
        public Color ButtonColor
        {
            get { return _buttonColor; }
            set
            {
                _buttonColor = value;
                PhaseValue = _phaseValue;
                MuteValue = _muteValue;
            }
        }

        /// <summary>
        /// 标题色块颜色
        /// </summary>
        [Category("附加属性"), Description("标题色块颜色")]
        public Color TitleBoxColor
        {
            get { return _titleBoxColor; }
            set { _titleBoxColor = value; Invalidate(); }
        }

        /// <summary>
        /// 标题样式
        /// </summary>
        [Category("附加属性"), Description("标题样式")]
        public TitleMode TitleType { get; set; }

        /// <summary>
        /// 刻度样式
        /// </summary>
        [Category("附加属性"), Description("刻度样式")]
        public TickMode TickType { get; set; }

        /// <summary>
        /// 小刻度步长（保留）
        /// </summary>
        [Category("附加属性"), Description("小刻度步长")]
        public int TickStep { get; set; }

        #endregion

        #region 事件

        /// <summary>
        /// 用户拖动拉杆或改变数值时触发
        /// </summary>
        [Category("附加属性"), Description("用户改变值时触发")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// 松开拉杆时触发
        /// </summary>
        [Category("附加属性"), Description("松开拉杆时触发")]
        public event MouseEventHandler BarMouseUp;

        /// <summary>
        /// 点击反相按钮时触发，PhaseValue已是新值
        /// </summary>
        [Category("附加属性"), Description("点击反相按钮时触发")]
        public event EventHandler PhaseButtonClick;

        /// <summary>
        /// 点击静音按钮时触发，MuteValue已是新值
        /// </summary>
        [Category("附加属性"), Description("点击静音按钮时触发")]
        public event EventHandler MuteButtonClick;

        private void gain_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void gain_BarMouseUp(object sender, MouseEventArgs e)
        {
            if (BarMouseUp != null)
                BarMouseUp(this, e);
        }

        private void btn_Phase_Click(object sender, EventArgs e)
        {
            PhaseValue = (byte)(_phaseValue == 1 ? 0 : 1);
            if (PhaseButtonClick != null)
                PhaseButtonClick(this, e);
        }

        private void btn_Mute_Click(object sender, EventArgs e)
        {
            MuteValue = (byte)(_muteValue == 1 ? 0 : 1);
            if (MuteButtonClick != null)
                MuteButtonClick(this, e);
        }

        #endregion

        #region 重写方法

        /// <summary>
        /// 标题在上，数值框和按钮在下，拉杆居中
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int bottom = Height - 4;
            foreach (MyBaseButton btn in new MyBaseButton[] { btn_Mute, btn_Phase })
            {
                if (!btn.Visible)
                    continue;
                btn.Bounds = new Rectangle((Width - _upDownTextWith) / 2, bottom - BtnHeight, _upDownTextWith, BtnHeight);
                bottom -= BtnHeight + 4;
            }
            _bar.Text.Bounds = new Rectangle((Width - _upDownTextWith) / 2, bottom - BtnHeight, _upDownTextWith, BtnHeight);
            _bar.Bar.Bounds = new Rectangle(Width / 2 - 6, TitleHeight + 6, Width / 2, Math.Max(20, _bar.Text.Top - TitleHeight - 12));
        }

        /// <summary>
        /// 绘制标题和刻度文字
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            using (Brush b = new SolidBrush(_titleBoxColor))
                g.FillRectangle(b, title);
            TextRenderer.DrawText(g, Text, TextFont, title, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

            // 刻度文字：拉杆的可移动范围上下各缩进半个滑块
            int step = Math.Max(1, TickFrequency);
            Rectangle bar = _bar.Bar.Bounds;
            float inset = _bar.Bar.TrackerSize.Width / 2f;
            float range = MaxValue - MinValue;
            if (range <= 0)
                return;
            for (float v = MaxValue; v >= MinValue; v -= step)
            {
                float y = bar.Top + inset + (MaxValue - v) / range * (bar.Height - 2 * inset);
                TextRenderer.DrawText(g, v.ToString(), Font, new Rectangle(0, (int)y - 8, bar.Left - 2, 16), TextColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 信号发生器控件的基类：标题、开关和电平
    /// </summary>
    public abstract class MyBaseNoise : UserControl
    {
        #region 变量

        internal MyBaseButton btn_Power = new MyBaseButton();
        internal BarText _gain = new BarText(false, "dB", 1);
        private byte _onOff;
        private Color _buttonColor = ControlMess.AppColor;
        private string _titilText = "";

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        internal MyBaseNoise()
        {
            btn_Power.Name = "btn_Power";
            btn_Power.Size = new Size(46, 22);
            btn_Power.Click += new EventHandler(btn_Power_Click);
            OnOff = 0;
        }

        #region 属性

        /// <summary>
        /// 标题
        /// </summary>
        [Category("附加属性"), Description("标题")]
        public string TitilText
        {
            get { return _titilText; }
            set { _titilText = value; Invalidate(); }
        }

        /// <summary>
        /// 开关：1 开，0 关；代码赋值不触发事件
        /// </summary>
        [Category("附加属性"), Description("开关")]
        public byte OnOff
        {
            get { return _onOff; }
            set
            {
                _onOff = value;
                btn_Power.Text = _onOff == 1 ? "ON" : "OFF";
                btn_Power.BaseColor = _onOff == 1 ? _buttonColor : Color.Gray;
            }
        }

        /// <summary>
        /// 开关按钮颜色
        /// </summary>
        [Category("附加属性"), Description("开关按钮颜色")]
        public Color ButtonColor
        {
            get { return _buttonColor; }
            set { _buttonColor = value; OnOff = _onOff; }
        }

        /// <summary>
        /// 电平(dB)，代码赋值不触发事件
        /// </summary>
        [Category("附加属性"), Description("电平")]
        public float GainValue
        {
            get { return _gain.Value; }
            set { _gain.Value = value; }
        }

        /// <summary>
        /// 电平上限
        /// </summary>
        [Category("附加属性"), Description("电平上限")]
        public float GainMaxValue
        {
            get { return _gain.MaxValue; }
            set { _gain.MaxValue = value; }
        }

        /// <summary>
        /// 电平下限
        /// </summary>
        [Category("附加属性"), Description("电平下限")]
        public float GainMinValue
        {
            get { return _gain.MinValue; }
            set { _gain.MinValue = value; }
        }

        /// <summary>
        /// 电平步长
        /// </summary>
        [Category("附加属性"), Description("电平步长")]
        public float GainSmallChange
        {
            get { return _gain.SmallChange; }
            set { _gain.SmallChange = value; }
        }

        /// <summary>
        /// 电平拉杆刻度间隔(dB)
        /// </summary>
        [Category("附加属性"), Description("电平拉杆刻度间隔")]
        public int GainTickFrequency
        {
            get { return _gain.TickFrequency; }
            set { _gain.TickFrequency = value; }
        }

        /// <summary>
        /// 是否显示上下按钮
        /// </summary>
        [Category("附加属性"), Description("是否显示上下按钮")]
        public virtual bool ShowUpDown
        {
            get { return _gain.Text.ShowUpDown; }
            set { _gain.Text.ShowUpDown = value; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 加入拉杆和数值框，其事件作为本控件的事件
        /// </summary>
        internal void AddBar(BarText bt)
        {
            bt.Bar.TickStyle = TickStyle.BottomRight;
            bt.ValueChanged += new EventHandler(bt_ValueChanged);
            bt.UpDownClick += new EventHandler(bt_UpDownClick);
            bt.BarMouseUp += new MouseEventHandler(bt_BarMouseUp);
            Controls.Add(bt.Bar);
            Controls.Add(bt.Text);
        }

        #endregion

        #region 事件

        /// <summary>
        /// 点击开关按钮时触发，OnOff已是新值
        /// </summary>
        [Category("附加属性"), Description("点击开关按钮时触发")]
        public event EventHandler PowerChanged;

        /// <summary>
        /// 用户改变数值时触发
        /// </summary>
        [Category("附加属性"), Description("用户改变数值时触发")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// 点击上下按钮时触发
        /// </summary>
        [Category("附加属性"), Description("点击上下按钮时触发")]
        public event EventHandler UpDowClick;

        /// <summary>
        /// 松开拉杆时触发
        /// </summary>
        [Category("附加属性"), Description("松开拉杆时触发")]
        public event MouseEventHandler BarMouseUp;

        private void btn_Power_Click(object sender, EventArgs e)
        {
            OnOff = (byte)(_onOff == 1 ? 0 : 1);
            if (PowerChanged != null)
                PowerChanged(this, e);
        }

        private void bt_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void bt_UpDownClick(object sender, EventArgs e)
        {
            if (UpDowClick != null)
                UpDowClick(this, e);
        }

        private void bt_BarMouseUp(object sender, MouseEventArgs e)
        {
            if (BarMouseUp != null)
                BarMouseUp(this, e);
        }

        #endregion

        #region 重写方法

        /// <summary>
        /// 绘制标题和边框
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, _titilText, Font, new Point(4, 6), ControlMess.TextColor);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Etched);
        }

        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 带标题和拉杆数值框的设置条的基类
    /// </summary>
    public abstract class MyBaseTextBar : UserControl
    {
        #region 变量

        internal BarText _bar;
        private Color _textColor = Color.DimGray;
        private Font _textFont = new Font("Arial", 10.5F, FontStyle.Bold);

        #endregion

        /// <summary>
        /// 构造函数，log为真时拉杆按对数刻度（频率）
        /// </summary>
        internal MyBaseTextBar(bool log, string unit, int places)
        {
            _bar = new BarText(log, unit, places);
        }

        #region 属性

        /// <summary>
        /// 通道序号
        /// </summary>
        [Category("附加属性"), Description("通道序号")]
        public int ChannelId { get; set; }

        /// <summary>
        /// 通道名称
        /// </summary>
        [Category("附加属性"), Description("通道名称")]
        public string ChannelName { get; set; }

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
        /// 上限
        /// </summary>
        [Category("附加属性"), Description("上限")]
        public float MaxValue
        {
            get { return _bar.MaxValue; }
            set { _bar.MaxValue = value; Invalidate(); }
        }

        /// <summary>
        /// 下限
        /// </summary>
        [Category("附加属性"), Description("下限")]
        public float MinValue
        {
            get { return _bar.MinValue; }
            set { _bar.MinValue = value; Invalidate(); }
        }

        /// <summary>
        /// 步长
        /// </summary>
        [Category("附加属性"), Description("步长")]
        public float SmallChange
        {
            get { return _bar.SmallChange; }
            set { _bar.SmallChange = value; }
        }

        /// <summary>
        /// 单位
        /// </summary>
        [Category("附加属性"), Description("单位")]
        public string Unit
        {
            get { return _bar.Text.Unit; }
            set { _bar.Text.Unit = value; }
        }

        /// <summary>
        /// 是否显示上下按钮
        /// </summary>
        [Category("附加属性"), Description("是否显示上下按钮")]
        public bool ShowUpDown
        {
            get { return _bar.Text.ShowUpDown; }
            set { _bar.Text.ShowUpDown = value; }
        }

        /// <summary>
        /// 按钮是否用图片（保留）
        /// </summary>
        [Category("附加属性"), Description("按钮是否用图片")]
        public bool ButtonImage { get; set; }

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
        /// 拉杆刻度间隔（值的单位，对数拉杆固定为十格）
        /// </summary>
        [Category("附加属性"), Description("刻度间隔")]
        public int TickFrequency
        {
            get { return _bar.TickFrequency; }
            set { _bar.TickFrequency = value; Invalidate(); }
        }

        /// <summary>
        /// 拉杆刻度位置
        /// </summary>
        [Category("附加属性"), Description("刻度位置")]
        public TickStyle TickStyle
        {
            get { return _bar.Bar.TickStyle; }
            set { _bar.Bar.TickStyle = value; }
        }

        /// <summary>
        /// 大刻度间隔（保留）
        /// </summary>
        [Category("附加属性"), Description("大刻度间隔")]
        public int TickLargeStep { get; set; }

        #endregion

        #region 重写方法

        /// <summary>
        /// 标题改变时重绘
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        #endregion
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 正弦波发生器控件：开关、频率和电平
    /// </summary>
    public class MySineNoise : MyBaseNoise
    {
        private BarText _freq = new BarText(true, "Hz", 0);

        /// <summary>
        /// 构造函数
        /// </summary>
        public MySineNoise()
        {
            AddBar(_freq);
            AddBar(_gain);
            Controls.Add(btn_Power);
            Size = new Size(331, 93);
        }

        #region 属性

        /// <summary>
        /// 频率(Hz)，代码赋值不触发事件
        /// </summary>
        [Category("附加属性"), Description("频率")]
        public float FreqValue
        {
            get { return _freq.Value; }
            set { _freq.Value = value; }
        }

        /// <summary>
        /// 频率上限
        /// </summary>
        [Category("附加属性"), Description("频率上限")]
        public float FreqMaxValue
        {
            get { return _freq.MaxValue; }
            set { _freq.MaxValue = value; }
        }

        /// <summary>
        /// 频率下限
        /// </summary>
        [Category("附加属性"), Description("频率下限")]
        public float FreqMinValue
        {
            get { return _freq.MinValue; }
            set { _freq.MinValue = value; }
        }

        /// <summary>
        /// 频率步长
        /// </summary>
        [Category("附加属性"), Description("频率步长")]
        public float FreqSmallChange
        {
            get { return _freq.SmallChange; }
            set { _freq.SmallChange = value; }
        }

        /// <summary>
        /// 频率拉杆刻度间隔（对数拉杆固定为十格）
        /// </summary>
        [Category("附加属性"), Description("频率拉杆刻度间隔")]
        public int FreqTickFrequency
        {
            get { return _freq.TickFrequency; }
            set { _freq.TickFrequency = value; }
        }

        /// <summary>
        /// 是否显示上下按钮
        /// </summary>
        public override bool ShowUpDown
        {
            get { return base.ShowUpDown; }
            set
            {
                _freq.Text.ShowUpDown = value;
                base.ShowUpDown = value;
            }
        }

        #endregion

        /// <summary>
        /// 标题和开关在上，左半为频率，右半为电平
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int half = (Width - 12) / 2;
            btn_Power.Location = new Point(Width - btn_Power.Width - 4, 3);
            _freq.Bar.Bounds = new Rectangle(4, 30, half, 30);
            _gain.Bar.Bounds = new Rectangle(8 + half, 30, half, 30);
            _freq.Text.Bounds = new Rectangle(4 + (half - 90) / 2, Height - 28, 90, 24);
            _gain.Text.Bounds = new Rectangle(8 + half + (half - 90) / 2, Height - 28, 90, 24);
        }
    }
}

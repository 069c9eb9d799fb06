/*
 * Keeps a track bar and a numeric text box in step for audio controls. The text box holds the real
 * float value and its limits, and the bar holds an integer position. On a linear scale that
 * position is the value times 100. On a logarithmic scale it is a 0–1000 step between the limits.
 * ToBar and FromBar convert in each direction, and the limit setters call Range to rebuild the
 * bar's span. Bar scrolls and text changes update the other control and raise ValueChanged.
 */
using System;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 拉杆和数值框的组合，两者同步，供音频控件内部使用
    /// </summary>
    internal class BarText
    {
        /// <summary>
        /// Gives the linear bar two decimal places of resolution: a value of 12.34 sits at position
        /// 1234.
        /// </summary>
        private const int Scale = 100;          //线性刻度时拉杆每单位的格数
        private const int LogSteps = 1000;      //对数刻度时拉杆的总格数
        private bool _log;
        private int _tickFrequency;

        /// <summary>
        /// 拉杆
        /// </summary>
        public readonly MyNewTrackBar Bar = new MyNewTrackBar();

        /// <summary>
        /// 数值框
        /// </summary>
        public readonly MyUpDownText Text = new MyUpDownText();

        /// <summary>
        /// 构造函数，log为真时拉杆按对数刻度（频率）
        /// </summary>
        public BarText(bool log, string unit, int places)
        {
            _log = log;
            Text.Unit = unit;
            Text.Places = places;
            Bar.Scroll += new EventHandler(Bar_Scroll);
            Bar.MouseUp += new MouseEventHandler(Bar_MouseUp);
            Text.ValueChanged += new EventHandler(Text_ValueChanged);
            Text.UpDownClick += new EventHandler(Text_UpDownClick);
        }

        /// <summary>
        /// 值，代码赋值不触发事件
        /// </summary>
        public float Value
        {
            get { return Text.Value; }
            set
            {
                Text.Value = value;
                // Reads Text.Value back rather than using value, so the bar follows what the text
                // box actually stored.
                Bar.Value = ToBar(Text.Value);
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        public float MinValue
        {
            get { return Text.MinValue; }
            set { Text.MinValue = value; Range(); }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public float MaxValue
        {
            get { return Text.MaxValue; }
            set { Text.MaxValue = value; Range(); }
        }

        /// <summary>
        /// 步长
        /// </summary>
        public float SmallChange
        {
            get { return Text.Increment; }
            set { Text.Increment = value; }
        }

        /// <summary>
        /// 拉杆刻度间隔（值的单位）
        /// </summary>
        public int TickFrequency
        {
            get { return _tickFrequency; }
            set
            {
                _tickFrequency = value;
                // A log bar always gets a tick every 100 of its 1000 steps; a linear bar gets
                // value × 100 positions per tick, at least 1, so 5 becomes 500.
                Bar.TickFrequency = _log ? LogSteps / 10 : Math.Max(1, value * Scale);
            }
        }

        /// <summary>
        /// 用户拖动拉杆或改变数值时触发
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// 点击数值框的上下按钮时触发
        /// </summary>
        public event EventHandler UpDownClick;

        /// <summary>
        /// 松开拉杆时触发
        /// </summary>
        public event MouseEventHandler BarMouseUp;

        private void Range()
        {
            // On a linear scale, limits of -20 and 20 give a bar span of -2000 to 2000; re-setting
            // Value then places the bar on the new span.
            Bar.Minimum = _log ? 0 : (int)Math.Round(Text.MinValue * Scale);
            Bar.Maximum = _log ? LogSteps : (int)Math.Round(Text.MaxValue * Scale);
            Value = Text.Value;
        }

        private int ToBar(float v)
        {
            if (!_log)
                return (int)Math.Round(v * Scale);
            // The logarithm needs a positive value and a positive, increasing range; otherwise the
            // bar sits at 0.
            if (v <= 0 || Text.MinValue <= 0 || Text.MaxValue <= Text.MinValue)
                return 0;
            // Example with limits 20 and 20000: 632/20 ≈ 31.6, log(31.6)/log(1000) ≈ 0.5, giving
            // position 500.
            return (int)Math.Round(Math.Log(v / Text.MinValue) / Math.Log(Text.MaxValue / Text.MinValue) * LogSteps);
        }

        private float FromBar(int b)
        {
            // Inverse of ToBar: position 500 with limits 20 and 20000 gives 20 × 1000^0.5 ≈
            // 632.46.
            double v = _log ? Text.MinValue * Math.Pow(Text.MaxValue / Text.MinValue, (double)b / LogSteps) : (double)b / Scale;
            double step = Text.Increment > 0 ? Text.Increment : 1;
            // Snaps to a multiple of the step, using 1 when Increment is not positive: linear
            // position 1234 with step 0.5 gives 24.68 steps, rounded to 25, so 12.5.
            return (float)(Math.Round(v / step) * step);
        }

        private void Bar_Scroll(object sender, EventArgs e)
        {
            // The value before the change is kept so that small drags which snap back to the same
            // value raise no event.
            float pre = Text.Value;
            Text.Value = FromBar(Bar.Value);
            if (pre != Text.Value && ValueChanged != null)
                ValueChanged(this, e);
        }

        private void Bar_MouseUp(object sender, MouseEventArgs e)
        {
            if (BarMouseUp != null)
                BarMouseUp(this, e);
        }

        private void Text_ValueChanged(object sender, EventArgs e)
        {
            // Text edits move the bar and always raise ValueChanged, with no check for an
            // unchanged value.
            Bar.Value = ToBar(Text.Value);
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void Text_UpDownClick(object sender, EventArgs e)
        {
            if (UpDownClick != null)
                UpDownClick(this, e);
        }
    }
}

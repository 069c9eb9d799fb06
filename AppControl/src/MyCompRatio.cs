using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 压缩器输入输出曲线控件，可拖动门限点和压缩比点
    /// </summary>
    public class MyCompRatio : UserControl
    {
        #region 变量

        private float _threshold = -90;
        private float _ratio = 1;
        private float _knee;
        private bool _bypass;
        private int _drag;                      //0 无，1 门限点，2 压缩比点

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MyCompRatio()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.Black;
            ActiveBtnColor = Color.Yellow;
            BtnColor = Color.White;
            CurveColor = Color.FromArgb(25, 172, 255);
            LineColor = Color.Green;
            TickColor = Color.Yellow;
            BtnFont = new Font("Arial", 9F, FontStyle.Bold);
            TickFont = new Font("Arial", 8F);
            BtnWidt = 14;
            InMaxValue = 21;
            InMinValue = -90;
            MaxValue = 21;
            MinValue = -90;
            MaxRate = 100;
            MinRate = 1;
            RexPd = 1;
            SteptValue = 15;
            TableLeft = 25;
            TableRight = 15;
            TableTop = 20;
            DrawValueText = true;
        }

        #region 属性

        /// <summary>
        /// 门限(dB)
        /// </summary>
        [Category("附加属性"), Description("门限")]
        public float Threshold
        {
            get { return _threshold; }
            set { _threshold = value; Invalidate(); }
        }

        /// <summary>
        /// 压缩比
        /// </summary>
        [Category("附加属性"), Description("压缩比")]
        public float Ratio
        {
            get { return _ratio; }
            set { _ratio = value; Invalidate(); }
        }

        /// <summary>
        /// 拐点宽度(dB)
        /// </summary>
        [Category("附加属性"), Description("拐点宽度")]
        public float Knee
        {
            get { return _knee; }
            set { _knee = value; Invalidate(); }
        }

        /// <summary>
        /// 是否旁通，旁通时曲线变灰
        /// </summary>
        [Category("附加属性"), Description("是否旁通")]
        public bool Bypass
        {
            get { return _bypass; }
            set { _bypass = value; Invalidate(); }
        }

        /// <summary>
        /// 所属通道
        /// </summary>
        [Category("附加属性"), Description("所属通道")]
        public string ChannelName { get; set; }

        /// <summary>
        /// 压缩比上限
        /// </summary>
        [Category("附加属性"), Description("压缩比上限")]
        public float MaxRate { get; set; }

        /// <summary>
        /// 压缩比下限
        /// </summary>
        [Category("附加属性"), Description("压缩比下限")]
        public float MinRate { get; set; }

        /// <summary>
        /// 扩展比（保留）
        /// </summary>
        [Category("附加属性"), Description("扩展比")]
        public float RexPd { get; set; }

        /// <summary>
        /// 输入坐标上限(dB)
        /// </summary>
        [Category("附加属性"), Description("输入坐标上限")]
        public int InMaxValue { get; set; }

        /// <summary>
        /// 输入坐标下限(dB)
        /// </summary>
        [Category("附加属性"), Description("输入坐标下限")]
        public int InMinValue { get; set; }

        /// <summary>
        /// 输出坐标上限(dB)
        /// </summary>
        [Category("附加属性"), Description("输出坐标上限")]
        public int MaxValue { get; set; }

        /// <summary>
        /// 输出坐标下限(dB)
        /// </summary>
        [Category("附加属性"), Description("输出坐标下限")]
        public int MinValue { get; set; }

        /// <summary>
        /// 网格间隔(dB)
        /// </summary>
        [Category("附加属性"), Description("网格间隔")]
        public int SteptValue { get; set; }

        /// <summary>
        /// 坐标区左边距
        /// </summary>
        [Category("附加属性"), Description("坐标区左边距")]
        public float TableLeft { get; set; }

        /// <summary>
        /// 坐标区右边距
        /// </summary>
        [Category("附加属性"), Description("坐标区右边距")]
        public float TableRight { get; set; }

        /// <summary>
        /// 坐标区上边距
        /// </summary>
        [Category("附加属性"), Description("坐标区上边距")]
        public float TableTop { get; set; }

        /// <summary>
        /// 拖动点的直径
        /// </summary>
        [Category("附加属性"), Description("拖动点的直径")]
        public int BtnWidt { get; set; }

        /// <summary>
        /// 拖动点颜色
        /// </summary>
        [Category("附加属性"), Description("拖动点颜色")]
        public Color BtnColor { get; set; }

        /// <summary>
        /// 正在拖动的点的颜色
        /// </summary>
        [Category("附加属性"), Description("正在拖动的点的颜色")]
        public Color ActiveBtnColor { get; set; }

        /// <summary>
        /// 拖动点字体（保留）
        /// </summary>
        [Category("附加属性"), Description("拖动点字体")]
        public Font BtnFont { get; set; }

        /// <summary>
        /// 曲线颜色
        /// </summary>
        [Category("附加属性"), Description("曲线颜色")]
        public Color CurveColor { get; set; }

        /// <summary>
        /// 网格线颜色
        /// </summary>
        [Category("附加属性"), Description("网格线颜色")]
        public Color LineColor { get; set; }

        /// <summary>
        /// 刻度文字颜色
        /// </summary>
        [Category("附加属性"), Description("刻度文字颜色")]
        public Color TickColor { get; set; }

        /// <summary>
        /// 刻度文字字体
        /// </summary>
        [Category("附加属性"), Description("刻度文字字体")]
        public Font TickFont { get; set; }

        /// <summary>
        /// 是否显示门限和压缩比的数值
        /// </summary>
        [Category("附加属性"), Description("是否显示门限和压缩比的数值")]
        public bool DrawValueText { get; set; }

        #endregion

        #region 事件

        /// <summary>
        /// 拖动门限点时触发，Threshold已是新值
        /// </summary>
        [Category("附加属性"), Description("拖动门限点时触发")]
        public event EventHandler ButtonThdMoved;

        /// <summary>
        /// 拖动压缩比点时触发，Ratio已是新值
        /// </summary>
        [Category("附加属性"), Description("拖动压缩比点时触发")]
        public event EventHandler ButtonRateMoved;

        #endregion

        #region 方法

        /// <summary>
        /// 输入电平对应的输出电平（软拐点）
        /// </summary>
        private float Output(float input)
        {
            float ratio = Math.Max(_ratio, 1);
            float d = input - _threshold;
            if (2 * d <= -_knee)
                return input;
            if (2 * d >= _knee)
                return _threshold + d / ratio;
            float t = d + _knee / 2;
            return input + (1 / ratio - 1) * t * t / (2 * _knee);
        }

        /// <summary>
        /// 坐标区，宽高相等
        /// </summary>
        private RectangleF PlotRect
        {
            get
            {
                float w = Math.Max(1, Width - TableLeft - TableRight);
                return new RectangleF(TableLeft, TableTop, w, Math.Max(1, Math.Min(w, Height - TableTop - 20)));
            }
        }

        private PointF ToPoint(float input, float output)
        {
            RectangleF r = PlotRect;
            float x = r.Left + (input - InMinValue) / Math.Max(1, InMaxValue - InMinValue) * r.Width;
            float y = r.Bottom - (output - MinValue) / Math.Max(1, MaxValue - MinValue) * r.Height;
            return new PointF(x, Math.Max(r.Top, Math.Min(r.Bottom, y)));
        }

        private RectangleF BtnRect(PointF p)
        {
            return new RectangleF(p.X - BtnWidt / 2f, p.Y - BtnWidt / 2f, BtnWidt, BtnWidt);
        }

        private PointF ThdPoint
        {
            get { return ToPoint(_threshold, Output(_threshold)); }
        }

        private PointF RatePoint
        {
            get { return ToPoint(InMaxValue, Output(InMaxValue)); }
        }

        #endregion

        #region 重写方法

        /// <summary>
        /// 绘制网格、刻度、曲线和拖动点
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            RectangleF r = PlotRect;
            using (Pen pen = new Pen(LineColor))
            using (Brush tb = new SolidBrush(TickColor))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
            {
                int step = Math.Max(1, SteptValue);
                for (int v = InMinValue; v <= InMaxValue; v += step)
                {
                    float x = ToPoint(v, 0).X;
                    g.DrawLine(pen, x, r.Top, x, r.Bottom);
                    g.DrawString(v.ToString(), TickFont, tb, x, r.Bottom + 2, sf);
                }
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
                for (int v = MinValue; v <= MaxValue; v += step)
                {
                    float y = ToPoint(0, v).Y;
                    g.DrawLine(pen, r.Left, y, r.Right, y);
                    g.DrawString(v.ToString(), TickFont, tb, r.Left - 1, y, sf);
                }
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            int n = Math.Max(2, (int)r.Width);
            PointF[] pts = new PointF[n + 1];
            for (int i = 0; i <= n; i++)
            {
                float input = InMinValue + (InMaxValue - InMinValue) * (float)i / n;
                pts[i] = ToPoint(input, Output(input));
            }
            using (Pen pen = new Pen(_bypass ? Color.Gray : CurveColor, 2f))
                g.DrawLines(pen, pts);

            using (Brush b = new SolidBrush(_drag == 1 ? ActiveBtnColor : BtnColor))
                g.FillEllipse(b, BtnRect(ThdPoint));
            using (Brush b = new SolidBrush(_drag == 2 ? ActiveBtnColor : BtnColor))
                g.FillEllipse(b, BtnRect(RatePoint));

            if (DrawValueText)
            {
                using (Brush b = new SolidBrush(CurveColor))
                    g.DrawString("Thrd: " + _threshold + "dB  Ratio: " + _ratio.ToString("0.0") + ":1", Font, b, r.Left, 3);
            }
        }

        /// <summary>
        /// 按下时选中门限点或压缩比点
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            if (BtnRect(RatePoint).Contains(e.Location))
                _drag = 2;
            else if (BtnRect(ThdPoint).Contains(e.Location))
                _drag = 1;
            Invalidate();
        }

        /// <summary>
        /// 拖动门限点改变门限，拖动压缩比点改变压缩比
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            RectangleF r = PlotRect;
            if (_drag == 1)
            {
                float input = InMinValue + (e.X - r.Left) / r.Width * (InMaxValue - InMinValue);
                Threshold = (float)Math.Round(Math.Max(InMinValue, Math.Min(InMaxValue, input)));
                if (ButtonThdMoved != null)
                    ButtonThdMoved(this, EventArgs.Empty);
            }
            else if (_drag == 2)
            {
                float output = MinValue + (r.Bottom - e.Y) / r.Height * (MaxValue - MinValue);
                float rate = output - _threshold > 0 ? (InMaxValue - _threshold) / (output - _threshold) : MaxRate;
                Ratio = (float)Math.Round(Math.Max(MinRate, Math.Min(MaxRate, rate)), 1);
                if (ButtonRateMoved != null)
                    ButtonRateMoved(this, EventArgs.Empty);
            }
            else
            {
                Cursor = BtnRect(RatePoint).Contains(e.Location) || BtnRect(ThdPoint).Contains(e.Location) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// 松开时结束拖动
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _drag = 0;
            Invalidate();
        }

        #endregion
    }
}

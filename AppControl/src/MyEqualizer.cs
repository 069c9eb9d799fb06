/*
 * Plots the combined magnitude response, and optionally the phase, of a chain of biquad filters on
 * a log-frequency, dB grid, and lets the user drag the filter points. Peaking, shelf and all-pass
 * bands come from the EQ list, limited to the first ShowNum entries. High- and low-pass points
 * come from a second list, and their slope codes expand into one or more second-order sections.
 * OnPaint collects the active sections, evaluates their product at every pixel column, then draws
 * the points and stores each point's rectangle. The mouse handlers hit-test those stored
 * rectangles, then turn the cursor position back into frequency and gain while dragging, repaint
 * and raise the matching events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("AppClient.Tests")]

namespace AppControl
{
    /// <summary>
    /// 均衡曲线控件：对数频率、dB坐标，显示各均衡段、高低通的合成幅频和相频曲线，可拖动均衡点
    /// </summary>
    public class MyEqualizer : Control, ISupportInitialize
    {
        #region 枚举

        /// <summary>
        /// 控件样式
        /// </summary>
        public enum EqStyle
        {
            /// <summary>
            /// 普通
            /// </summary>
            Normal
        }

        /// <summary>
        /// 均衡点的选择方式
        /// </summary>
        public new enum Select
        {
            /// <summary>
            /// 单选
            /// </summary>
            Single
        }

        #endregion

        #region 变量

        /// <summary>
        /// Every conversion to digital frequency uses this rate. For example, a 1000 Hz centre
        /// gives w0 = 2π·1000/48000 ≈ 0.131 rad.
        /// </summary>
        private const double Fs = 48000;        //设备采样率
        /// <summary>
        /// The frequency axis spans three decades on a log scale, and both FreqToX and XToFreq
        /// clamp to 20–20000 Hz.
        /// </summary>
        private const double FMin = 20;         //频率轴起点
        private const double FMax = 20000;      //频率轴终点

        private List<EqItem> _eqItems = new List<EqItem>();
        private List<HlpItem> _hlpItems = new List<HlpItem>();
        private List<Color> _peqBtnColorList = new List<Color>();
        private int _peqCount;
        /// <summary>
        /// This is how many of the leading EQ items are drawn, hit-tested and included in the
        /// curve. Items past it stay in the list but have no effect.
        /// </summary>
        private int _showNum;
        /// <summary>
        /// The index is not range-checked, so a value outside the list simply leaves no point
        /// current.
        /// </summary>
        private int _currEqIndex;
        private int _selectedHlpIndex;
        private bool _allVisible = true;
        private bool _allByPass;
        private bool _showPhase;
        private Color _mainCurveColor = Color.Lime;
        /// <summary>
        /// These fields are set on left-button down and cleared on mouse up. While either one is
        /// set, mouse moves edit that point instead of tracking hover.
        /// </summary>
        private EqItem _dragEq;                 //正在拖动的均衡点
        private HlpItem _dragHlp;               //正在拖动的高低通点

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MyEqualizer()
        {
            // Double-buffered user painting with redraw on resize means the curve is recomputed
            // for the new width without flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.Black;
            ActiveItemColor = Color.Yellow;
            BrightLineColor = Color.FromArgb(0, 255, 0);
            DarkLineColor = Color.FromArgb(0, 127, 0);
            ItemColor = Color.FromArgb(199, 210, 216);
            FontColor = SystemColors.ControlText;
            TickColor = Color.Yellow;
            TextFont = new Font("Arial", 8F);
            BtnTextFont = new Font("Arial", 8F, FontStyle.Bold);
            EqItemSize = new Size(18, 18);
            HlpItemSize = new Size(22, 22);
            // Dragging is limited to ±15 dB while the axis spans ±18 dB. Grid lines fall every 3
            // dB, and every second one carries a label.
            MaxGain = 15;
            MinGain = -15;
            MaxTickGain = 18;
            MinTickGain = -18;
            SteptGain = 3;
            TickStept = 2;
            TableLeft = 50;
            TableRight = 15;
            TableTop = 20;
            TableBottom = 20;
            IsDrawText = true;
            ItemDiffColor = true;
        }

        #region 属性

        /// <summary>
        /// 均衡点列表
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<EqItem> EqItems
        {
            // This returns the live list. Items added to it directly are not counted by PeqCount
            // or ShowNum, so they stay out of the curve until ShowNum covers them.
            get { return _eqItems; }
        }

        /// <summary>
        /// 高低通点列表
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<HlpItem> HlpItems
        {
            get { return _hlpItems; }
        }

        /// <summary>
        /// 各曲线的均衡点，[0]为本控件的曲线
        /// </summary>
        [Browsable(false)]
        public List<EqItem[]> PeqList
        {
            // Each call builds a new array copied from the current list, but the EqItem objects
            // inside are the same instances the control edits.
            get { return new List<EqItem[]> { _eqItems.ToArray() }; }
        }

        /// <summary>
        /// 各曲线的高低通点，[0]为本控件的曲线，0 高通，1 低通
        /// </summary>
        [Browsable(false)]
        public List<HlpItem[]> HLpList
        {
            get { return new List<HlpItem[]> { _hlpItems.ToArray() }; }
        }

        /// <summary>
        /// 高低通点的数量，0 表示无高低通
        /// </summary>
        [Category("附加属性"), Description("高低通点的数量")]
        public int HLpCount
        {
            get { return _hlpItems.Count; }
            set
            {
                // Shrinking removes points from the end, so a low-pass point goes before the
                // high-pass one.
                while (_hlpItems.Count > value)
                    _hlpItems.RemoveAt(_hlpItems.Count - 1);
                while (_hlpItems.Count < value)
                {
                    // Only the first point added to an empty list becomes the high-pass "H" at 20
                    // Hz. Every later point is a low-pass "L" at 20000 Hz, so a count of 2 gives H
                    // then L.
                    string hl = _hlpItems.Count == 0 ? "H" : "L";
                    // AddHlpSections decodes slope 0x10 as a second-order Butterworth, which falls
                    // off at 12 dB per octave.
                    _hlpItems.Add(new HlpItem { HorL = hl, Text = hl, Name = "0_" + hl, Fc = (ushort)(hl == "H" ? FMin : FMax), Slope = 0x10, Visible = true, BackColor = Color.Gold });
                }
                Invalidate();
            }
        }

        /// <summary>
        /// 均衡段数
        /// </summary>
        [Browsable(false)]
        public int PeqCount
        {
            get { return _peqCount; }
            set
            {
                // The setter only grows the list. Lowering the count keeps the extra items, and
                // they drop out of drawing and the curve because _showNum is lowered to match.
                _peqCount = value;
                while (_eqItems.Count < value)
                {
                    int i = _eqItems.Count;
                    // New bands start at 1000 Hz with Q 1.41. They are named from 0 but labelled
                    // from 1.
                    _eqItems.Add(new EqItem { EqIndex = i, Name = i.ToString(), Text = (i + 1).ToString(), Fc = 1000, Q = 1.41f, BackColor = Color.Gold });
                }
                _showNum = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 可见的均衡段数，不超过均衡段数
        /// </summary>
        [Browsable(false)]
        public int ShowNum
        {
            get { return _showNum; }
            set
            {
                // The value is clamped to the range 0..PeqCount. For example, with 10 bands, 12
                // becomes 10 and -1 becomes 0.
                _showNum = Math.Max(0, Math.Min(value, _peqCount));
                Invalidate();
            }
        }

        /// <summary>
        /// 当前均衡点序号
        /// </summary>
        [Category("附加属性"), Description("当前均衡点序号")]
        public int CurrEqIndex
        {
            get { return _currEqIndex; }
            set
            {
                _currEqIndex = value;
                // Selection flags are rewritten on every item, so an out-of-range index leaves
                // every point deselected.
                for (int i = 0; i < _eqItems.Count; i++)
                    _eqItems[i].IsSelect = i == value;
                Invalidate();
            }
        }

        /// <summary>
        /// 当前高低通点序号
        /// </summary>
        [Category("附加属性"), Description("当前高低通点序号")]
        public int SelectedHlpIndex
        {
            get { return _selectedHlpIndex; }
            set
            {
                _selectedHlpIndex = value;
                for (int i = 0; i < _hlpItems.Count; i++)
                    _hlpItems[i].IsSelect = i == value;
                Invalidate();
            }
        }

        /// <summary>
        /// 当前高低通点
        /// </summary>
        [Browsable(false)]
        public HlpItem SelectedHlpItem
        {
            // The getter returns null whenever the index lies outside the list, including -1.
            get { return _selectedHlpIndex >= 0 && _selectedHlpIndex < _hlpItems.Count ? _hlpItems[_selectedHlpIndex] : null; }
        }

        /// <summary>
        /// 是否显示均衡点
        /// </summary>
        [Category("附加属性"), Description("是否显示均衡点")]
        public bool AllVisible
        {
            get { return _allVisible; }
            set { _allVisible = value; Invalidate(); }
        }

        /// <summary>
        /// 可见均衡段是否全部旁通
        /// </summary>
        [Category("附加属性"), Description("可见均衡段是否全部旁通")]
        public bool AllByPass
        {
            get { return _allByPass; }
            set { _allByPass = value; Invalidate(); }
        }

        /// <summary>
        /// 是否显示相频曲线
        /// </summary>
        [Category("附加属性"), Description("是否显示相频曲线")]
        public bool ShowPhase
        {
            get { return _showPhase; }
            set { _showPhase = value; Invalidate(); }
        }

        /// <summary>
        /// 合成曲线颜色
        /// </summary>
        [Category("附加属性"), Description("合成曲线颜色")]
        public Color MainCurveColor
        {
            get { return _mainCurveColor; }
            set { _mainCurveColor = value; Invalidate(); }
        }

        /// <summary>
        /// 各均衡点的颜色
        /// </summary>
        [Category("附加属性"), Description("各均衡点的颜色")]
        public List<Color> PeqBtnColorList
        {
            get { return _peqBtnColorList; }
            // A null value becomes an empty list, so the painter can read Count without a null
            // check.
            set { _peqBtnColorList = value ?? new List<Color>(); Invalidate(); }
        }

        /// <summary>
        /// 均衡点是否各用各的颜色
        /// </summary>
        [Category("附加属性"), Description("均衡点是否各用各的颜色")]
        public bool ItemDiffColor { get; set; }

        /// <summary>
        /// 均衡点颜色
        /// </summary>
        [Category("附加属性"), Description("均衡点颜色")]
        public Color ItemColor { get; set; }

        /// <summary>
        /// 当前均衡点颜色
        /// </summary>
        [Category("附加属性"), Description("当前均衡点颜色")]
        public Color ActiveItemColor { get; set; }

        /// <summary>
        /// 主网格线颜色
        /// </summary>
        [Category("附加属性"), Description("主网格线颜色")]
        public Color BrightLineColor { get; set; }

        /// <summary>
        /// 次网格线颜色
        /// </summary>
        [Category("附加属性"), Description("次网格线颜色")]
        public Color DarkLineColor { get; set; }

        /// <summary>
        /// 刻度文字颜色
        /// </summary>
        [Category("附加属性"), Description("刻度文字颜色")]
        public Color TickColor { get; set; }

        /// <summary>
        /// 均衡点文字颜色
        /// </summary>
        [Category("附加属性"), Description("均衡点文字颜色")]
        public Color FontColor { get; set; }

        /// <summary>
        /// 刻度文字字体
        /// </summary>
        [Category("附加属性"), Description("刻度文字字体")]
        public Font TextFont { get; set; }

        /// <summary>
        /// 均衡点文字字体
        /// </summary>
        [Category("附加属性"), Description("均衡点文字字体")]
        public Font BtnTextFont { get; set; }

        /// <summary>
        /// 均衡点大小
        /// </summary>
        [Category("附加属性"), Description("均衡点大小")]
        public Size EqItemSize { get; set; }

        /// <summary>
        /// 高低通点大小
        /// </summary>
        [Category("附加属性"), Description("高低通点大小")]
        public Size HlpItemSize { get; set; }

        /// <summary>
        /// 是否绘制刻度文字
        /// </summary>
        [Category("附加属性"), Description("是否绘制刻度文字")]
        public bool IsDrawText { get; set; }

        /// <summary>
        /// 拖动时频率保留的小数位数
        /// </summary>
        [Category("附加属性"), Description("拖动时频率保留的小数位数")]
        public byte FcPlaces { get; set; }

        /// <summary>
        /// 拖动时增益的上限(dB)
        /// </summary>
        [Category("附加属性"), Description("拖动时增益的上限")]
        public int MaxGain { get; set; }

        /// <summary>
        /// 拖动时增益的下限(dB)
        /// </summary>
        [Category("附加属性"), Description("拖动时增益的下限")]
        public int MinGain { get; set; }

        /// <summary>
        /// 纵坐标上限(dB)
        /// </summary>
        [Category("附加属性"), Description("纵坐标上限")]
        public int MaxTickGain { get; set; }

        /// <summary>
        /// 纵坐标下限(dB)
        /// </summary>
        [Category("附加属性"), Description("纵坐标下限")]
        public int MinTickGain { get; set; }

        /// <summary>
        /// 纵坐标网格间隔(dB)
        /// </summary>
        [Category("附加属性"), Description("纵坐标网格间隔")]
        public int SteptGain { get; set; }

        /// <summary>
        /// 每隔几条网格线标一个刻度值
        /// </summary>
        [Category("附加属性"), Description("每隔几条网格线标一个刻度值")]
        public int TickStept { get; set; }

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
        /// 坐标区下边距
        /// </summary>
        [Category("附加属性"), Description("坐标区下边距")]
        public float TableBottom { get; set; }

        /// <summary>
        /// 频率刻度数量（保留）
        /// </summary>
        [Category("附加属性"), Description("频率刻度数量")]
        public int DecCount { get; set; }

        /// <summary>
        /// 控件样式
        /// </summary>
        [Category("附加属性"), Description("控件样式")]
        public EqStyle FormStyle { get; set; }

        /// <summary>
        /// 均衡点的选择方式
        /// </summary>
        [Category("附加属性"), Description("均衡点的选择方式")]
        public Select SelectType { get; set; }

        /// <summary>
        /// 是否显示锁定菜单（保留）
        /// </summary>
        [Category("附加属性"), Description("是否显示锁定菜单")]
        public bool ShowLockMenu { get; set; }

        #endregion

        #region 事件

        /// <summary>
        /// 拖动均衡点时触发
        /// </summary>
        [Category("附加属性"), Description("拖动均衡点时触发")]
        public event EventHandler PeqMoved;

        /// <summary>
        /// 按下均衡点时触发，此时CurrEqIndex已是该点
        /// </summary>
        [Category("附加属性"), Description("按下均衡点时触发")]
        public event EventHandler EqPressed;

        /// <summary>
        /// 松开均衡点时触发
        /// </summary>
        [Category("附加属性"), Description("松开均衡点时触发")]
        public event EventHandler EqMouseUp;

        /// <summary>
        /// 拖动高低通点时触发
        /// </summary>
        [Category("附加属性"), Description("拖动高低通点时触发")]
        public event EventHandler HlpMoved;

        /// <summary>
        /// 松开高低通点时触发
        /// </summary>
        [Category("附加属性"), Description("松开高低通点时触发")]
        public event EventHandler HlpMouseUp;

        #endregion

        #region 方法

        /// <summary>
        /// 设置一个均衡段
        /// </summary>
        public void SetEq(int index, byte type, uint fc, float gain, float q, byte bypass)
        {
            // An index outside the list is ignored without any error, and no repaint happens.
            if (index < 0 || index >= _eqItems.Count)
                return;
            EqItem item = _eqItems[index];
            item.Type = type;
            item.Fc = fc;
            item.Gain = gain;
            item.Q = q;
            item.Bypass = bypass;
            Invalidate();
        }

        /// <summary>
        /// 设置高通("H")或低通("L")
        /// </summary>
        public void SetHlp(int curve, string hOrL, uint fc, byte slope, byte bypass)
        {
            // Every point whose HorL matches is updated, not only the first. An fc above 65535 is
            // clamped to fit the ushort field.
            foreach (HlpItem item in _hlpItems)
            {
                if (item.HorL != hOrL)
                    continue;
                item.Fc = (ushort)Math.Min(fc, ushort.MaxValue);
                item.Slope = slope;
                // The bypass flag is stored in Enable, so a nonzero Enable means bypassed:
                // GetSections skips such points and DrawItems paints them grey.
                item.Enable = bypass;
            }
            Invalidate();
        }

        /// <summary>
        /// 开始初始化
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// 结束初始化
        /// </summary>
        public void EndInit()
        {
            // Properties set during designer initialisation are shown by this single repaint.
            Invalidate();
        }

        /// <summary>
        /// 频率f处可见且未旁通的各段合成响应，返回增益(dB)，phase为相位(度)
        /// </summary>
        internal double GetResponse(double f, out double phase)
        {
            // The sections are rebuilt on every call. With no active section, re and im stay at 1
            // and 0, which gives 0 dB and 0°.
            double re, im;
            Response(GetSections(), f, out re, out im);
            phase = Math.Atan2(im, re) * 180 / Math.PI;
            return 10 * Math.Log10(re * re + im * im);
        }

        /// <summary>
        /// 各二阶节在频率f处的复数响应之积
        /// </summary>
        private static void Response(List<double[]> sections, double f, out double re, out double im)
        {
            // Each biquad is evaluated on the unit circle at z = e^{jw}. The numerator b0 +
            // b1·e^{-jw} + b2·e^{-2jw} splits into the real part nr and the imaginary part ni, and
            // the denominator likewise into dr and di.
            double w = 2 * Math.PI * f / Fs;
            double c1 = Math.Cos(w), s1 = Math.Sin(w), c2 = Math.Cos(2 * w), s2 = Math.Sin(2 * w);
            re = 1;
            im = 0;
            foreach (double[] c in sections)
            {
                double nr = c[0] + c[1] * c1 + c[2] * c2, ni = -(c[1] * s1 + c[2] * s2);
                double dr = c[3] + c[4] * c1 + c[5] * c2, di = -(c[4] * s1 + c[5] * s2);
                double dd = dr * dr + di * di;
                // The complex quotient n/d is computed as n·conj(d)/|d|².
                double hr = (nr * dr + ni * di) / dd, hi = (ni * dr - nr * di) / dd;
                // The quotient is multiplied into the running product. The temporary r holds the
                // new real part so that the old re is still available for the new im.
                double r = re * hr - im * hi;
                im = re * hi + im * hr;
                re = r;
            }
        }

        /// <summary>
        /// 收集所有参与计算的二阶节系数 {b0,b1,b2,a0,a1,a2}
        /// </summary>
        private List<double[]> GetSections()
        {
            List<double[]> list = new List<double[]>();
            for (int i = 0; i < _showNum && i < _eqItems.Count; i++)
            {
                EqItem item = _eqItems[i];
                // A section is included only if its bypass is 0, its Fc is positive and its Q is
                // positive. A type that PeqSection does not recognise returns null and is dropped.
                if (item.Bypass == 0 && item.Fc > 0 && item.Q > 0)
                {
                    double[] c = PeqSection(item.Type, item.Fc, item.Gain, item.Q);
                    if (c != null)
                        list.Add(c);
                }
            }
            foreach (HlpItem item in _hlpItems)
            {
                // Only high- and low-pass points with Enable 0 and a positive cutoff add sections;
                // their Visible flag plays no part here.
                if (item.Enable == 0 && item.Fc > 0)
                    AddHlpSections(list, item.HorL == "H", item.Fc, item.Slope);
            }
            return list;
        }

        /// <summary>
        /// 均衡段的二阶节系数（RBJ Audio EQ Cookbook）
        /// </summary>
        private static double[] PeqSection(byte type, double fc, double gain, double q)
        {
            // A = 10^(gain/40) is the square root of the linear gain. For example, +6 dB gives A ≈
            // 1.413, and 0 dB gives A = 1, which makes the peaking numerator equal its
            // denominator, so the band is flat.
            double A = Math.Pow(10, gain / 40);
            double w0 = 2 * Math.PI * fc / Fs;
            double cs = Math.Cos(w0);
            // Alpha sets the bandwidth: a larger Q gives a smaller alpha and a narrower peak or a
            // steeper shelf transition.
            double alpha = Math.Sin(w0) / (2 * q);
            double sa = 2 * Math.Sqrt(A) * alpha;
            switch (type)
            {
                case 0: //PEQ
                    return new double[] { 1 + alpha * A, -2 * cs, 1 - alpha * A, 1 + alpha / A, -2 * cs, 1 - alpha / A };
                case 1: //LSLV
                    return new double[] { A * ((A + 1) - (A - 1) * cs + sa), 2 * A * ((A - 1) - (A + 1) * cs), A * ((A + 1) - (A - 1) * cs - sa),
                                          (A + 1) + (A - 1) * cs + sa, -2 * ((A - 1) + (A + 1) * cs), (A + 1) + (A - 1) * cs - sa };
                case 2: //HSLV
                    return new double[] { A * ((A + 1) + (A - 1) * cs + sa), -2 * A * ((A - 1) + (A + 1) * cs), A * ((A + 1) + (A - 1) * cs - sa),
                                          (A + 1) - (A - 1) * cs + sa, 2 * ((A - 1) - (A + 1) * cs), (A + 1) - (A - 1) * cs - sa };
                case 3: //ALLPASS-1：一阶全通
                    // This one-pole all-pass is H = (k + z⁻¹)/(1 + k·z⁻¹). At fc = Fs/4 = 12000
                    // Hz, tan(π/4) = 1, so k = 0 and H reduces to a pure one-sample delay.
                    double t = Math.Tan(Math.PI * fc / Fs);
                    double k = (t - 1) / (t + 1);
                    return new double[] { k, 1, 0, 1, k, 0 };
                // The numerator is the denominator in reverse order, so the magnitude stays at 0
                // dB and only the phase turns around fc.
                case 4: //ALLPASS-2：二阶全通
                    return new double[] { 1 - alpha, -2 * cs, 1 + alpha, 1 + alpha, -2 * cs, 1 - alpha };
            }
            // Any other type code yields null, and GetSections leaves it out.
            return null;
        }

        /// <summary>
        /// 按斜率代码加入高通或低通的二阶节：高四位为每12dB/倍频程的级数，低四位0 Butterworth、1 Bessel、2 Linkwitz-Riley
        /// </summary>
        private static void AddHlpSections(List<double[]> list, bool high, double fc, byte slope)
        {
            // The high nibble counts 12 dB-per-octave stages, so 0x20 gives order 4. The low
            // nibble selects the filter family.
            int order = (slope >> 4) * 2;
            int kind = slope & 0x0F;
            // Bessel tables exist only for orders 2 and 4. A Bessel code of any other order falls
            // through to the Butterworth loop at the end.
            if (kind == 1 && (order == 2 || order == 4))
            {
                // Bessel低通原型 1/(1+a·s+b·s²)，-3dB点在fc；高通时频率取倒数
                double[][] ab = order == 2 ? new[] { new[] { 1.3617, 0.6180 } }
                                           : new[] { new[] { 1.3397, 0.4889 }, new[] { 0.7743, 0.3890 } };
                foreach (double[] s in ab)
                {
                    // A prototype factor 1 + a·s + b·s² has its pole frequency at fc/√b and Q =
                    // √b/a. For order 2, √0.618 ≈ 0.786, so a low-pass section sits near 1.27·fc
                    // with Q ≈ 0.577, and a high-pass one at 0.786·fc.
                    double f0 = high ? fc * Math.Sqrt(s[1]) : fc / Math.Sqrt(s[1]);
                    list.Add(PassSection(high, f0, Math.Sqrt(s[1]) / s[0]));
                }
                return;
            }
            if (kind == 2)
            {
                // Linkwitz-Riley = 两个半阶Butterworth串联；半阶为奇数时两个一阶节合为Q=0.5的二阶节
                int half = order / 2;
                if (half % 2 == 1)
                    list.Add(PassSection(high, fc, 0.5));
                // For order 4 (code 0x22), half is 2, so the loop adds two identical sections with
                // Q = 1/(2·cos(π/4)) ≈ 0.707. For order 2 (code 0x12), half is 1, which adds only
                // the Q = 0.5 section.
                for (int k = 1; k <= half / 2; k++)
                {
                    double q = 1 / (2 * Math.Cos((2 * k - 1) * Math.PI / (2 * half)));
                    list.Add(PassSection(high, fc, q));
                    list.Add(PassSection(high, fc, q));
                }
                return;
            }
            // Butterworth uses order/2 sections with Q = 1/(2·cos((2k−1)π/(2·order))). Order 4
            // gives Q ≈ 0.541 and 1.307, order 2 a single Q ≈ 0.707, and order 0 adds nothing, so
            // that point leaves the curve flat.
            for (int k = 1; k <= order / 2; k++)
                list.Add(PassSection(high, fc, 1 / (2 * Math.Cos((2 * k - 1) * Math.PI / (2 * order)))));
        }

        /// <summary>
        /// 二阶高通或低通节系数（RBJ Audio EQ Cookbook）
        /// </summary>
        private static double[] PassSection(bool high, double f0, double q)
        {
            // f0 is clamped to 0.49·Fs (23520 Hz) so that w0 stays below π. Bessel scaling can
            // push f0 past fc, for example a 20000 Hz low-pass multiplied by 1.27.
            double w0 = 2 * Math.PI * Math.Min(f0, Fs * 0.49) / Fs;
            double cs = Math.Cos(w0);
            double alpha = Math.Sin(w0) / (2 * q);
            // b0 and b2 are each half of |b1|: (1+cos w0)/2 for high-pass and (1−cos w0)/2 for
            // low-pass. b1 is negative for high-pass, which puts the numerator zero at DC instead
            // of at Nyquist.
            double b1 = high ? -(1 + cs) : 1 - cs;
            return new double[] { Math.Abs(b1) / 2, b1, Math.Abs(b1) / 2, 1 + alpha, -2 * cs, 1 - alpha };
        }

        /// <summary>
        /// 坐标区
        /// </summary>
        private RectangleF PlotRect
        {
            // This is the plot area inside the margins, never less than 1 px in width or height.
            // With the default margins, a 465×240 control gets (50, 20, 400, 200).
            get { return new RectangleF(TableLeft, TableTop, Math.Max(1, Width - TableLeft - TableRight), Math.Max(1, Height - TableTop - TableBottom)); }
        }

        private float FreqToX(double f)
        {
            RectangleF r = PlotRect;
            f = Math.Max(FMin, Math.Min(FMax, f));
            // The mapping is logarithmic, with fraction = ln(f/20)/ln(1000). The geometric
            // midpoint √(20·20000) ≈ 632 Hz lands at the horizontal centre.
            return r.Left + (float)(Math.Log(f / FMin) / Math.Log(FMax / FMin)) * r.Width;
        }

        private double XToFreq(float x)
        {
            RectangleF r = PlotRect;
            // This is the inverse of FreqToX. Positions left or right of the plot clamp to 20 Hz
            // or 20 kHz.
            double f = FMin * Math.Pow(FMax / FMin, (x - r.Left) / r.Width);
            return Math.Max(FMin, Math.Min(FMax, f));
        }

        private float GainToY(double db)
        {
            RectangleF r = PlotRect;
            // The dB scale is linear, with MaxTickGain at the top. With the ±18 defaults and a
            // height of 200, 9 dB lands 50 px below the top. The divisor is floored at 1 so that
            // equal limits don't divide by zero.
            return r.Top + (float)((MaxTickGain - db) / Math.Max(1, MaxTickGain - MinTickGain)) * r.Height;
        }

        private double YToGain(float y)
        {
            RectangleF r = PlotRect;
            // This inverts GainToY without clamping; the drag code clamps the result to
            // MinGain..MaxGain.
            return MaxTickGain - (y - r.Top) / r.Height * (MaxTickGain - MinTickGain);
        }

        #endregion

        #region 绘制

        /// <summary>
        /// 绘制网格、刻度、曲线和均衡点
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            RectangleF r = PlotRect;
            DrawGrid(g, r);

            // 每一像素列计算一次合成响应
            List<double[]> sections = GetSections();
            // One sample is taken per pixel column plus the end point, so a plot n px wide gets n
            // + 1 points, never fewer than 3.
            int n = Math.Max(2, (int)r.Width);
            PointF[] mag = new PointF[n + 1];
            PointF[] pha = new PointF[n + 1];
            for (int i = 0; i <= n; i++)
            {
                float x = r.Left + r.Width * i / n;
                double re, im;
                Response(sections, XToFreq(x), out re, out im);
                // The power is floored at 1e-20 (−200 dB) so a zero response still has a finite
                // log, and Y is then clamped into the plot.
                double db = 10 * Math.Log10(Math.Max(re * re + im * im, 1e-20));
                mag[i] = new PointF(x, Math.Max(r.Top, Math.Min(r.Bottom, GainToY(db))));
                // Phase maps linearly from +180° at the top to −180° at the bottom, with 0° at the
                // middle.
                pha[i] = new PointF(x, r.Top + (float)((180 - Math.Atan2(im, re) * 180 / Math.PI) / 360) * r.Height);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Clipping keeps the phase curve inside the plot; the magnitude points are already
            // clamped.
            g.SetClip(r);
            if (_showPhase)
            {
                // 相位在±180°处折返，折返处不连线
                using (Pen pen = new Pen(Color.FromArgb(160, _mainCurveColor), 1f))
                {
                    for (int i = 1; i <= n; i++)
                    {
                        // A jump of more than half the plot height marks a wrap from +180° to
                        // −180°, and that segment is skipped instead of being drawn as a vertical
                        // line.
                        if (Math.Abs(pha[i].Y - pha[i - 1].Y) < r.Height / 2)
                            g.DrawLine(pen, pha[i - 1], pha[i]);
                    }
                }
            }
            using (Pen pen = new Pen(_mainCurveColor, 2f))
                g.DrawLines(pen, mag);
            g.ResetClip();

            // The points are drawn after the curves so they sit on top. This step also refreshes
            // the rectangles that hit testing reads, so hits follow the last paint.
            DrawItems(g);
        }

        /// <summary>
        /// 绘制网格和刻度文字
        /// </summary>
        private void DrawGrid(Graphics g, RectangleF r)
        {
            Brush textBrush = new SolidBrush(TickColor);
            Pen bright = new Pen(BrightLineColor);
            Pen dark = new Pen(DarkLineColor) { DashStyle = DashStyle.Dot };
            StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
            // The loop visits 10·m in each decade up to 10000, and only 20 Hz to 20 kHz pass. For
            // example, 10 is skipped and 10000·2 = 20000 is kept.
            for (double dec = 10; dec <= FMax; dec *= 10)
            {
                for (int m = 1; m <= 9; m++)
                {
                    double f = dec * m;
                    if (f < FMin || f > FMax)
                        continue;
                    float x = FreqToX(f);
                    // Multiples 1, 2 and 5 get bright lines and labels (20, 50, 100 … 20k), and
                    // f/1000 turns 2000 into "2k".
                    bool major = m == 1 || m == 2 || m == 5;
                    g.DrawLine(major ? bright : dark, x, r.Top, x, r.Bottom);
                    if (major && IsDrawText)
                        g.DrawString(f >= 1000 ? (f / 1000) + "k" : f.ToString(), TextFont, textBrush, x, r.Bottom + 2, sf);
                }
            }
            sf.Alignment = StringAlignment.Far;
            sf.LineAlignment = StringAlignment.Center;
            int step = Math.Max(1, SteptGain);
            // k counts steps up from MinTickGain, so labels fall on every TickStept-th line from
            // the bottom, and 0 dB is always labelled. With the defaults, −18, −12, −6, 0, 6, 12
            // and 18 are labelled.
            for (int db = MinTickGain, k = 0; db <= MaxTickGain; db += step, k++)
            {
                float y = GainToY(db);
                bool major = db == 0 || k % Math.Max(1, TickStept) == 0;
                g.DrawLine(major ? bright : dark, r.Left, y, r.Right, y);
                if (major && IsDrawText)
                    g.DrawString(db + "dB", TextFont, textBrush, r.Left - 2, y, sf);
            }
            g.DrawRectangle(bright, r.X, r.Y, r.Width, r.Height);
            textBrush.Dispose();
            bright.Dispose();
            dark.Dispose();
            sf.Dispose();
        }

        /// <summary>
        /// 绘制均衡点和高低通点，并记下它们的区域
        /// </summary>
        private void DrawItems(Graphics g)
        {
            StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            Brush textBrush = new SolidBrush(FontColor);
            foreach (HlpItem item in _hlpItems)
            {
                float x = FreqToX(item.Fc);
                // High- and low-pass points sit on the 0 dB line at their cutoff. Hidden points
                // still get a rectangle, but HitHlp ignores them.
                RectangleF rc = new RectangleF(x - HlpItemSize.Width / 2f, GainToY(0) - HlpItemSize.Height / 2f, HlpItemSize.Width, HlpItemSize.Height);
                item.Rectangle = rc;
                if (!item.Visible)
                    continue;
                // Grey for bypassed wins over the selection colour, which wins over the item's own
                // colour; an empty item colour falls back to ItemColor.
                Color c = item.Enable != 0 ? Color.Gray : item.IsSelect ? ActiveItemColor : item.BackColor.IsEmpty ? ItemColor : item.BackColor;
                using (Brush b = new SolidBrush(c))
                    g.FillRectangle(b, rc);
                g.DrawString(item.Text, BtnTextFont, textBrush, rc, sf);
            }
            for (int i = 0; i < _eqItems.Count; i++)
            {
                EqItem item = _eqItems[i];
                RectangleF rc = new RectangleF(FreqToX(item.Fc) - EqItemSize.Width / 2f, GainToY(item.Gain) - EqItemSize.Height / 2f, EqItemSize.Width, EqItemSize.Height);
                item.Rectangle = rc;
                // The current point is skipped here so it can be drawn last, on top of any
                // overlap. Hidden points and points beyond ShowNum keep their rectangles but are
                // not drawn.
                if (!_allVisible || i >= _showNum || i == _currEqIndex)
                    continue;
                DrawEqItem(g, item, i, sf, textBrush);
            }
            if (_allVisible && _currEqIndex >= 0 && _currEqIndex < _showNum && _currEqIndex < _eqItems.Count)
                DrawEqItem(g, _eqItems[_currEqIndex], _currEqIndex, sf, textBrush);
            sf.Dispose();
            textBrush.Dispose();
        }

        private void DrawEqItem(Graphics g, EqItem item, int i, StringFormat sf, Brush textBrush)
        {
            // When a state image is set, it replaces the filled circle, the hover outline and the
            // label entirely.
            Image img = item.IsSelect ? (item.MouseState == ControlState.Normal ? item.SelectedImage : item.SelectedHoverImage)
                                      : (item.MouseState == ControlState.Normal ? item.NorImage : item.HoverImage);
            if (img != null)
            {
                g.DrawImage(img, item.Rectangle);
                return;
            }
            Color c = ItemColor;
            // Grey for bypass comes first, then the current-point colour. With ItemDiffColor set,
            // the per-index list entry is used, falling back to the item's own colour; otherwise
            // ItemColor.
            if (item.Bypass != 0)
                c = Color.Gray;
            else if (i == _currEqIndex)
                c = ActiveItemColor;
            else if (ItemDiffColor)
                c = i < _peqBtnColorList.Count ? _peqBtnColorList[i] : item.BackColor;
            using (Brush b = new SolidBrush(c))
                g.FillEllipse(b, item.Rectangle);
            // A white ring marks the hovered point.
            if (item.MouseState != ControlState.Normal)
                g.DrawEllipse(Pens.White, item.Rectangle);
            g.DrawString(item.Text, BtnTextFont, textBrush, item.Rectangle, sf);
        }

        #endregion

        #region 鼠标

        /// <summary>
        /// 按下时选中鼠标下的均衡点或高低通点
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a selection or a drag.
            if (e.Button != MouseButtons.Left)
                return;
            // EQ points take priority over high- and low-pass points when both are under the
            // cursor.
            EqItem eq = HitEq(e.Location);
            if (eq != null)
            {
                _dragEq = eq;
                // CurrEqIndex is set before EqPressed is raised, so handlers already see the
                // pressed point as current.
                CurrEqIndex = _eqItems.IndexOf(eq);
                if (EqPressed != null)
                    EqPressed(this, EventArgs.Empty);
                return;
            }
            HlpItem hlp = HitHlp(e.Location);
            if (hlp != null)
            {
                _dragHlp = hlp;
                // Selecting a high- or low-pass point leaves the current EQ point unchanged.
                SelectedHlpIndex = _hlpItems.IndexOf(hlp);
            }
        }

        /// <summary>
        /// 拖动时按鼠标位置改变频率和增益
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragEq != null)
            {
                // The cursor maps through XToFreq, so dragging past the plot edge pins Fc at 20 or
                // 20000 Hz. For non-all-pass types, gain is clamped to MinGain..MaxGain and
                // rounded to 0.1 dB; for example, a cursor at 17 dB stops at 15.
                _dragEq.Fc = (uint)Math.Round(XToFreq(e.X), FcPlaces);
                // 全通只改变相位，增益保持为0
                if (_dragEq.Type != 3 && _dragEq.Type != 4)
                    _dragEq.Gain = (float)Math.Round(Math.Max(MinGain, Math.Min(MaxGain, YToGain(e.Y))), 1);
                Invalidate();
                if (PeqMoved != null)
                    PeqMoved(this, EventArgs.Empty);
                return;
            }
            if (_dragHlp != null)
            {
                // Dragging a high- or low-pass point changes only its cutoff, because these points
                // stay on the 0 dB line.
                _dragHlp.Fc = (ushort)Math.Round(XToFreq(e.X));
                Invalidate();
                if (HlpMoved != null)
                    HlpMoved(this, EventArgs.Empty);
                return;
            }
            // 悬停状态
            EqItem hover = HitEq(e.Location);
            // With no drag in progress, hover tracking marks at most the one point under the
            // cursor.
            bool changed = false;
            foreach (EqItem item in _eqItems)
            {
                ControlState s = item == hover ? ControlState.Hover : ControlState.Normal;
                // A repaint happens only when some point's hover state actually changes, not on
                // every mouse move.
                changed |= item.MouseState != s;
                item.MouseState = s;
            }
            // The hand cursor shows over any point that can be hit, of either kind.
            Cursor = hover != null || HitHlp(e.Location) != null ? Cursors.Hand : Cursors.Default;
            if (changed)
                Invalidate();
        }

        /// <summary>
        /// 松开时结束拖动
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            EqItem eq = _dragEq;
            HlpItem hlp = _dragHlp;
            // Both drag fields are cleared before the events are raised, so handlers see no drag
            // in progress. Each event fires only if its kind of point was being dragged.
            _dragEq = null;
            _dragHlp = null;
            if (eq != null && EqMouseUp != null)
                EqMouseUp(this, EventArgs.Empty);
            if (hlp != null && HlpMouseUp != null)
                HlpMouseUp(this, EventArgs.Empty);
            base.OnMouseUp(e);
        }

        private EqItem HitEq(Point p)
        {
            // While points are hidden, no EQ point can be hit or dragged.
            if (!_allVisible)
                return null;
            // The current point is tested first because it is drawn on top. The rest are scanned
            // from the highest index down, matching the draw order in which later points cover
            // earlier ones.
            if (_currEqIndex >= 0 && _currEqIndex < _showNum && _currEqIndex < _eqItems.Count && _eqItems[_currEqIndex].Rectangle.Contains(p))
                return _eqItems[_currEqIndex];
            for (int i = Math.Min(_showNum, _eqItems.Count) - 1; i >= 0; i--)
            {
                if (_eqItems[i].Rectangle.Contains(p))
                    return _eqItems[i];
            }
            return null;
        }

        private HlpItem HitHlp(Point p)
        {
            foreach (HlpItem item in _hlpItems)
            {
                // Only visible points count; the first match in list order wins.
                if (item.Visible && item.Rectangle.Contains(p))
                    return item;
            }
            return null;
        }

        #endregion
    }
}

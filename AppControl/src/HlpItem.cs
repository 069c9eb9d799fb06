using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// 均衡曲线上的高通或低通点
    /// </summary>
    public class HlpItem
    {
        /// <summary>
        /// 曲线序号
        /// </summary>
        public int HlpIndex { get; set; }

        /// <summary>
        /// 高通"H"或低通"L"
        /// </summary>
        public string HorL { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 显示的文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 附加数据
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 截止频率(Hz)
        /// </summary>
        public ushort Fc { get; set; }

        /// <summary>
        /// 斜率代码：高四位为每12dB/倍频程的级数，低四位0 Butterworth、1 Bessel、2 Linkwitz-Riley
        /// </summary>
        public byte Slope { get; set; }

        /// <summary>
        /// 斜率在列表中的序号
        /// </summary>
        public byte Type { get; set; }

        /// <summary>
        /// 旁通：1 旁通，0 有效
        /// </summary>
        public byte Enable { get; set; }

        /// <summary>
        /// 是否显示
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelect { get; set; }

        /// <summary>
        /// 鼠标状态
        /// </summary>
        public ControlState MouseState { get; set; }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// 在控件中的区域
        /// </summary>
        public RectangleF Rectangle { get; set; }
    }
}

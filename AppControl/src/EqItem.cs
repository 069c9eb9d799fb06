using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// 均衡曲线上的一个均衡点
    /// </summary>
    public class EqItem
    {
        /// <summary>
        /// 均衡序号
        /// </summary>
        public int EqIndex { get; set; }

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
        /// 类型序号：0 PEQ，1 LSLV，2 HSLV，3 ALLPASS-1，4 ALLPASS-2
        /// </summary>
        public byte Type { get; set; }

        /// <summary>
        /// 中心频率(Hz)
        /// </summary>
        public uint Fc { get; set; }

        /// <summary>
        /// 增益(dB)
        /// </summary>
        public float Gain { get; set; }

        /// <summary>
        /// Q值
        /// </summary>
        public float Q { get; set; }

        /// <summary>
        /// 旁通：1 旁通，0 有效
        /// </summary>
        public byte Bypass { get; set; }

        /// <summary>
        /// 是否为当前均衡点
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

        /// <summary>
        /// 正常时的图片，为空时画圆点
        /// </summary>
        public Image NorImage { get; set; }

        /// <summary>
        /// 鼠标悬停时的图片
        /// </summary>
        public Image HoverImage { get; set; }

        /// <summary>
        /// 选中时的图片
        /// </summary>
        public Image SelectedImage { get; set; }

        /// <summary>
        /// 选中且鼠标悬停时的图片
        /// </summary>
        public Image SelectedHoverImage { get; set; }
    }
}

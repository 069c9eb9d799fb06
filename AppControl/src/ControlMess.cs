using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// 控件公共信息：主题颜色等
    /// </summary>
    public static class ControlMess
    {
        /// <summary>
        /// 可选主题颜色，两行各8个
        /// </summary>
        public static Color[] ColorList = new Color[]
        {
            Color.FromArgb(0, 122, 204), Color.FromArgb(51, 153, 255), Color.FromArgb(0, 153, 153), Color.FromArgb(0, 138, 0),
            Color.FromArgb(96, 169, 23), Color.FromArgb(164, 196, 0), Color.FromArgb(227, 162, 26), Color.FromArgb(240, 150, 9),
            Color.FromArgb(250, 104, 0), Color.FromArgb(229, 20, 0), Color.FromArgb(162, 0, 37), Color.FromArgb(216, 0, 115),
            Color.FromArgb(27, 161, 226), Color.FromArgb(106, 0, 255), Color.FromArgb(72, 72, 72), Color.FromArgb(100, 118, 135)
        };

        /// <summary>
        /// 当前主题颜色
        /// </summary>
        public static Color AppColor = ColorList[12];

        /// <summary>
        /// 普通文本颜色
        /// </summary>
        public static Color TextColor = Color.FromArgb(64, 64, 64);

        /// <summary>
        /// 激活状态（主题色背景上）的文本颜色
        /// </summary>
        public static Color ActiveTextColor = Color.White;
    }

    /// <summary>
    /// 文本绘制样式
    /// </summary>
    public enum TextStyle
    {
        /// <summary>
        /// 普通
        /// </summary>
        Normal,
        /// <summary>
        /// 不绘制效果
        /// </summary>
        None
    }

    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>
        /// 无圆角
        /// </summary>
        None,
        /// <summary>
        /// 四个角
        /// </summary>
        All,
        /// <summary>
        /// 上方两个角
        /// </summary>
        Top,
        /// <summary>
        /// 下方两个角
        /// </summary>
        Bottom
    }

    /// <summary>
    /// 控件的鼠标状态
    /// </summary>
    public enum ControlState
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal,
        /// <summary>
        /// 鼠标悬停
        /// </summary>
        Hover,
        /// <summary>
        /// 鼠标按下
        /// </summary>
        Pressed
    }
}

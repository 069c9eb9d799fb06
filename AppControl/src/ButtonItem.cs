using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// MyButtonList中的一个按钮
    /// </summary>
    public class ButtonItem
    {
        /// <summary>
        /// 名称，用于区分按钮
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 显示的文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 文本左边的图片
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelect { get; set; }

        /// <summary>
        /// 是否可用，不可用时不能点击
        /// </summary>
        public bool Enable { get; set; } = true;

        /// <summary>
        /// 附加数据
        /// </summary>
        public object Tag { get; set; }
    }
}

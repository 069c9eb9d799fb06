using System.ComponentModel;
using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// 输出通道延时控件：旁通按钮、延时时间(ms)和通道名
    /// </summary>
    public class OutDelayControl : MyBaseDelay
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public OutDelayControl()
            : base(ContentAlignment.MiddleRight, 168, 64, 0)
        {
        }

        /// <summary>
        /// 输出通道名
        /// </summary>
        [Category("附加属性"), Description("输出通道名")]
        public string OutputText
        {
            get { return lbl_Name.Text; }
            set { lbl_Name.Text = value; }
        }
    }
}

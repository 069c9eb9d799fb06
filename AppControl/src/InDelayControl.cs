using System.ComponentModel;
using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// 输入通道延时控件：通道名、延时时间(ms)和旁通按钮
    /// </summary>
    public class InDelayControl : MyBaseDelay
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public InDelayControl()
            : base(ContentAlignment.MiddleLeft, 0, 72, 176)
        {
            ReadOnly = true;
        }

        /// <summary>
        /// 输入通道名
        /// </summary>
        [Category("附加属性"), Description("输入通道名")]
        public string InputText
        {
            get { return lbl_Name.Text; }
            set { lbl_Name.Text = value; }
        }

        /// <summary>
        /// 只读：通道无延时模块时为真，不能修改
        /// </summary>
        [Category("附加属性"), Description("只读")]
        public bool ReadOnly
        {
            get { return txt_Value.ReadOnly; }
            set
            {
                txt_Value.ReadOnly = value;
                btn_Bypass.Enabled = !value;
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 噪声发生器控件：开关和电平
    /// </summary>
    public class MyNoiseControl : MyBaseNoise
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MyNoiseControl()
        {
            Controls.Add(btn_Power);
            AddBar(_gain);
            Size = new Size(186, 93);
        }

        /// <summary>
        /// 标题和开关在上，拉杆居中，数值框在下
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            btn_Power.Location = new Point(Width - btn_Power.Width - 4, 3);
            _gain.Bar.Bounds = new Rectangle(4, 30, Width - 8, 30);
            _gain.Text.Bounds = new Rectangle((Width - 90) / 2, Height - 28, 90, 24);
        }
    }
}

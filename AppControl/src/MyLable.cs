using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 标签控件；文本行比控件高时也照常绘制
    /// </summary>
    public class MyLable : Label
    {
        TextStyle _textStyle = TextStyle.Normal;

        /// <summary>
        /// 文本绘制样式：Normal为平滑文本，None按系统默认绘制
        /// </summary>
        [Category("附加属性"), Description("文本绘制样式"), DefaultValue(typeof(TextStyle), "Normal")]
        public TextStyle TextStyle
        {
            get { return _textStyle; }
            set
            {
                _textStyle = value;
                Invalidate();
            }
        }

        private static StringAlignment Align(int value)
        {
            return value == 0 ? StringAlignment.Near : value == 1 ? StringAlignment.Center : StringAlignment.Far;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.TextRenderingHint = _textStyle == TextStyle.Normal ? TextRenderingHint.AntiAliasGridFit : TextRenderingHint.SystemDefault;

            // ContentAlignment的值按 左中右 × 上中下 排列：1,2,4 / 16,32,64 / 256,512,1024
            int align = (int)TextAlign;
            int row = align >= (int)ContentAlignment.BottomLeft ? 2 : align >= (int)ContentAlignment.MiddleLeft ? 1 : 0;
            int column = align >> (row * 4);
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                format.Alignment = Align(column == 1 ? 0 : column == 2 ? 1 : 2);
                format.LineAlignment = Align(row);
                format.HotkeyPrefix = UseMnemonic ? HotkeyPrefix.Show : HotkeyPrefix.None;
                if (AutoSize)
                {
                    format.FormatFlags = StringFormatFlags.NoWrap;
                }
                Rectangle rect = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
                g.DrawString(Text, Font, brush, rect, format);
            }
        }
    }
}

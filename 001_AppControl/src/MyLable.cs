using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 标签控件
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

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_textStyle == TextStyle.Normal)
            {
                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            }

            base.OnPaint(e);
        }
    }
}

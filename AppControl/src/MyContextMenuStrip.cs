/*
 * Draws a context menu in custom colours, with optional rounded corners for both the window and
 * the highlighted items. Every colour, radius and round style sits in a private field behind a
 * property whose setter calls Invalidate. The nested renderer, installed by both constructors,
 * reads those fields directly whenever WinForms asks it to paint the strip background, border,
 * image margin, item backgrounds, text, arrows, check marks and separators. Hover, pressed and
 * open-submenu highlights all go through one fill helper, so these states differ only in the
 * colour, radius, style and gradient values passed to it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 自绘颜色和圆角的右键菜单
    /// </summary>
    public class MyContextMenuStrip : ContextMenuStrip
    {
        #region 字段

        /// <summary>
        /// These defaults stay in force until a property setter replaces them. The renderer reads
        /// these fields, not the properties, so only the setters trigger a repaint.
        /// </summary>
        Color _arrow = Color.Black;
        Color _back = Color.White;
        /// <summary>
        /// The same radius shapes both the window region and the border path, so the outline
        /// follows the clipped edge.
        /// </summary>
        int _backRadius = 4;
        Color _base = Color.FromArgb(105, 200, 254);
        Color _dropDownImageSeparator = Color.FromArgb(197, 197, 197);
        Color _fore = Color.Black;
        Color _hoverFore = Color.White;
        /// <summary>
        /// When true, hover and pressed item fills use a vertical gradient instead of a solid
        /// colour.
        /// </summary>
        bool _itemAnamorphosis = true;
        Color _itemBorder = Color.FromArgb(60, 148, 212);
        /// <summary>
        /// This switch covers the outline of every highlighted item, including the item whose
        /// submenu is open, and those items all use the _itemBorder colour.
        /// </summary>
        bool _itemBorderShow = true;
        Color _itemHover = Color.FromArgb(60, 148, 212);
        Color _itemPressed = Color.FromArgb(60, 148, 212);
        int _itemRadius = 4;
        RoundStyle _itemRadiusStyle = RoundStyle.All;
        Color _itemSplitter = Color.FromArgb(60, 148, 212);
        /// <summary>
        /// When set to None, the background step leaves the window Region untouched, while the
        /// border path is still built with this style.
        /// </summary>
        RoundStyle _radiusStyle = RoundStyle.All;
        /// <summary>
        /// This is the gradient switch used only for an item whose submenu is open; the TitleColor,
        /// radius and style fields below belong to the same case.
        /// </summary>
        bool _titleAnamorphosis = true;
        Color _titleColor = Color.FromArgb(209, 228, 236);
        int _titleRadius = 4;
        RoundStyle _titleRadiusStyle = RoundStyle.All;

        #endregion

        public MyContextMenuStrip()
        {
            // Without this renderer the strip would paint with the default WinForms look and
            // ignore every colour property.
            Renderer = new MenuRenderer(this);
        }

        /// <summary>
        /// The container passed to the base takes ownership of the menu, so the container disposes
        /// it along with its other components.
        /// </summary>
        public MyContextMenuStrip(IContainer container)
            : base(container)
        {
            // This constructor must install the renderer just as the parameterless one does.
            Renderer = new MenuRenderer(this);
        }

        #region 属性

        /// <summary>
        /// 子菜单箭头颜色
        /// </summary>
        [Category("附加属性"), Description("子菜单箭头颜色")]
        public Color Arrow { get { return _arrow; } set { _arrow = value; Invalidate(); } }

        /// <summary>
        /// 菜单背景色
        /// </summary>
        [Category("附加属性"), Description("菜单背景色")]
        public Color Back { get { return _back; } set { _back = value; Invalidate(); } }

        /// <summary>
        /// 菜单圆角半径
        /// </summary>
        [Category("附加属性"), Description("菜单圆角半径")]
        public int BackRadius { get { return _backRadius; } set { _backRadius = value; Invalidate(); } }

        /// <summary>
        /// 菜单边框颜色
        /// </summary>
        [Category("附加属性"), Description("菜单边框颜色")]
        public Color Base { get { return _base; } set { _base = value; Invalidate(); } }

        /// <summary>
        /// 图标区与文本区之间分隔线的颜色
        /// </summary>
        [Category("附加属性"), Description("图标区分隔线颜色")]
        public Color DropDownImageSeparator { get { return _dropDownImageSeparator; } set { _dropDownImageSeparator = value; Invalidate(); } }

        /// <summary>
        /// 菜单项文本颜色
        /// </summary>
        [Category("附加属性"), Description("菜单项文本颜色")]
        public Color Fore { get { return _fore; } set { _fore = value; Invalidate(); } }

        /// <summary>
        /// 鼠标悬停时的文本颜色
        /// </summary>
        [Category("附加属性"), Description("鼠标悬停时的文本颜色")]
        public Color HoverFore { get { return _hoverFore; } set { _hoverFore = value; Invalidate(); } }

        /// <summary>
        /// 菜单项背景是否渐变
        /// </summary>
        [Category("附加属性"), Description("菜单项背景是否渐变")]
        public bool ItemAnamorphosis { get { return _itemAnamorphosis; } set { _itemAnamorphosis = value; Invalidate(); } }

        /// <summary>
        /// 菜单项边框颜色
        /// </summary>
        [Category("附加属性"), Description("菜单项边框颜色")]
        public Color ItemBorder { get { return _itemBorder; } set { _itemBorder = value; Invalidate(); } }

        /// <summary>
        /// 是否绘制菜单项边框
        /// </summary>
        [Category("附加属性"), Description("是否绘制菜单项边框")]
        public bool ItemBorderShow { get { return _itemBorderShow; } set { _itemBorderShow = value; Invalidate(); } }

        /// <summary>
        /// 鼠标悬停的菜单项颜色
        /// </summary>
        [Category("附加属性"), Description("鼠标悬停的菜单项颜色")]
        public Color ItemHover { get { return _itemHover; } set { _itemHover = value; Invalidate(); } }

        /// <summary>
        /// 按下的菜单项颜色
        /// </summary>
        [Category("附加属性"), Description("按下的菜单项颜色")]
        public Color ItemPressed { get { return _itemPressed; } set { _itemPressed = value; Invalidate(); } }

        /// <summary>
        /// 菜单项圆角半径
        /// </summary>
        [Category("附加属性"), Description("菜单项圆角半径")]
        public int ItemRadius { get { return _itemRadius; } set { _itemRadius = value; Invalidate(); } }

        /// <summary>
        /// 菜单项圆角样式
        /// </summary>
        [Category("附加属性"), Description("菜单项圆角样式")]
        public RoundStyle ItemRadiusStyle { get { return _itemRadiusStyle; } set { _itemRadiusStyle = value; Invalidate(); } }

        /// <summary>
        /// 分隔线颜色
        /// </summary>
        [Category("附加属性"), Description("分隔线颜色")]
        public Color ItemSplitter { get { return _itemSplitter; } set { _itemSplitter = value; Invalidate(); } }

        /// <summary>
        /// 菜单圆角样式
        /// </summary>
        [Category("附加属性"), Description("菜单圆角样式")]
        public RoundStyle RadiusStyle { get { return _radiusStyle; } set { _radiusStyle = value; Invalidate(); } }

        /// <summary>
        /// 已展开子菜单的菜单项背景是否渐变
        /// </summary>
        [Category("附加属性"), Description("已展开子菜单的菜单项背景是否渐变")]
        public bool TitleAnamorphosis { get { return _titleAnamorphosis; } set { _titleAnamorphosis = value; Invalidate(); } }

        /// <summary>
        /// 已展开子菜单的菜单项颜色
        /// </summary>
        [Category("附加属性"), Description("已展开子菜单的菜单项颜色")]
        public Color TitleColor { get { return _titleColor; } set { _titleColor = value; Invalidate(); } }

        /// <summary>
        /// 已展开子菜单的菜单项圆角半径
        /// </summary>
        [Category("附加属性"), Description("已展开子菜单的菜单项圆角半径")]
        public int TitleRadius { get { return _titleRadius; } set { _titleRadius = value; Invalidate(); } }

        /// <summary>
        /// 已展开子菜单的菜单项圆角样式
        /// </summary>
        [Category("附加属性"), Description("已展开子菜单的菜单项圆角样式")]
        public RoundStyle TitleRadiusStyle { get { return _titleRadiusStyle; } set { _titleRadiusStyle = value; Invalidate(); } }

        #endregion

        /// <summary>
        /// 按菜单的颜色属性绘制菜单及其子菜单
        /// </summary>
        private class MenuRenderer : ToolStripRenderer
        {
            /// <summary>
            /// Because the renderer class is nested, it can read the menu's private fields, so
            /// painting never goes through the property getters.
            /// </summary>
            readonly MyContextMenuStrip _menu;

            public MenuRenderer(MyContextMenuStrip menu)
            {
                _menu = menu;
            }

            /// <summary>
            /// This is the shared highlight painter for the menu-item states: it fills a path built
            /// from the radius and style, then optionally outlines it with the border colour.
            /// </summary>
            private static void FillItem(Graphics g, Rectangle rect, Color color, int radius, RoundStyle style, bool gradient, Color border, bool showBorder)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath path = RenderHelper.CreatePath(rect, radius, style))
                {
                    // The gradient runs top to bottom, from the colour RenderHelper.GetColor
                    // derives with arguments 0, 40, 40, 40 down to the plain item colour; without
                    // the gradient a solid brush of that colour is used.
                    Brush brush = gradient
                        ? (Brush)new LinearGradientBrush(rect, RenderHelper.GetColor(color, 0, 40, 40, 40), color, LinearGradientMode.Vertical)
                        : new SolidBrush(color);
                    g.FillPath(brush, path);
                    brush.Dispose();
                    if (showBorder)
                    {
                        using (Pen pen = new Pen(border))
                        {
                            g.DrawPath(pen, path);
                        }
                    }
                }
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                // The rectangle starts at the strip's own origin, so the region built from it
                // matches the window's client coordinates.
                Rectangle rect = new Rectangle(Point.Empty, e.ToolStrip.Size);
                // The whole surface is cleared first so that no default background shows inside
                // the rounded path.
                e.Graphics.Clear(_menu._back);
                if (_menu._radiusStyle != RoundStyle.None)
                {
                    using (GraphicsPath path = RenderHelper.CreatePath(rect, _menu._backRadius, _menu._radiusStyle))
                    {
                        // Assigning a Region clips the window itself, so pixels outside the
                        // rounded path are not shown at all.
                        e.ToolStrip.Region = new Region(path);
                    }
                }
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The rectangle is one pixel smaller in width and height, so the pen's right and
                // bottom edges fall inside the strip instead of being clipped off.
                using (GraphicsPath path = RenderHelper.CreatePath(new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1), _menu._backRadius, _menu._radiusStyle))
                using (Pen pen = new Pen(_menu._base))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                Rectangle rect = e.AffectedBounds;
                using (Pen pen = new Pen(_menu._dropDownImageSeparator))
                {
                    // A single vertical line is drawn along the right edge of the image margin,
                    // inset 2 px at the top and bottom, instead of filling the margin.
                    e.Graphics.DrawLine(pen, rect.Right, rect.Top + 2, rect.Right, rect.Bottom - 2);
                }
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStripMenuItem item = e.Item as ToolStripMenuItem;
                // The highlight is inset 2 px on the left and a few pixels overall. For example, a
                // 150×22 item gets the rectangle (2, 0, 145, 21).
                Rectangle rect = new Rectangle(2, 0, e.Item.Width - 5, e.Item.Height - 1);
                // The checks run in priority order: an item whose submenu is open uses the title
                // settings without an Enabled check; next, an enabled pressed item; then an
                // enabled hovered item. Any other item gets no fill, so the cleared background
                // shows.
                if (item != null && item.Pressed && item.HasDropDownItems)
                {
                    FillItem(e.Graphics, rect, _menu._titleColor, _menu._titleRadius, _menu._titleRadiusStyle, _menu._titleAnamorphosis, _menu._itemBorder, _menu._itemBorderShow);
                }
                else if (e.Item.Pressed && e.Item.Enabled)
                {
                    FillItem(e.Graphics, rect, _menu._itemPressed, _menu._itemRadius, _menu._itemRadiusStyle, _menu._itemAnamorphosis, _menu._itemBorder, _menu._itemBorderShow);
                }
                else if (e.Item.Selected && e.Item.Enabled)
                {
                    FillItem(e.Graphics, rect, _menu._itemHover, _menu._itemRadius, _menu._itemRadiusStyle, _menu._itemAnamorphosis, _menu._itemBorder, _menu._itemBorderShow);
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                // Disabled items always use the system grey text colour. Enabled items switch to
                // the hover colour while selected or pressed, to contrast with the highlight fill.
                e.TextColor = !e.Item.Enabled ? SystemColors.GrayText : e.Item.Selected || e.Item.Pressed ? _menu._hoverFore : _menu._fore;
                base.OnRenderItemText(e);
            }

            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                // The arrow colour is overridden, then the base renderer draws the arrow shape.
                e.ArrowColor = _menu._arrow;
                base.OnRenderArrow(e);
            }

            protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
            {
                Rectangle rect = e.ImageRectangle;
                using (Pen pen = new Pen(e.Item.Selected ? _menu._hoverFore : _menu._fore, 2))
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // The base renderer is not called, so only this two-segment tick is drawn. For
                    // a 16×16 image rectangle at (x, y), the points are (x+3, y+8), (x+7, y+12)
                    // and (x+13, y+3).
                    e.Graphics.DrawLines(pen, new Point[] { new Point(rect.X + 3, rect.Y + rect.Height / 2), new Point(rect.X + rect.Width / 2 - 1, rect.Bottom - 4), new Point(rect.Right - 3, rect.Y + 3) });
                }
            }

            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                int y = e.Item.Height / 2;
                using (Pen pen = new Pen(_menu._itemSplitter))
                {
                    // The separator is a horizontal line at half the item height, inset 4 px from
                    // each side.
                    e.Graphics.DrawLine(pen, 4, y, e.Item.Width - 4, y);
                }
            }
        }
    }
}

/*
 * A custom WinForms control that paints a titled, bordered panel listing channel aliases as
 * numbered lines, each row one eighth of the area below the title. Clicking one instance makes it
 * the active one among all NetChannel controls under the same parent, and the active one draws its
 * title in red. Changing the colors, Activity or the channel dictionary triggers a repaint, while
 * DevId is only stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

//在数据采集面板通道窗口

namespace AppClient
{
    public class NetChannel : Control
    {
        private Color _textColor = Color.DimGray;
        private Color _titleBoxColor = Color.FromArgb(150, 128, 208, 255);
        private Font _textFont = new Font("Arial", 10.5f, FontStyle.Bold);
        private bool _activity = false; //该控件是否是活动的窗口
        private string _devId = ""; //该窗口索引的设备ID
        /// <summary>
        /// Only the values are drawn; entries appear in the dictionary's enumeration order.
        /// </summary>
        private Dictionary<string, string> _channelList = new Dictionary<string, string>(); //通道index为键，值的Alias集合

        public NetChannel()
        {
            Graphics g = this.CreateGraphics();
            int pad = 4;
            float fH = g.MeasureString(this.Text, this._textFont).Height;
            float fH1 = g.MeasureString("In A", this.Font).Height;
            g.Dispose();
            // Room for a title band plus eight item rows and 6 pixels of margin; e.g. fH 17 and
            // fH1 13 give (int)21 + (int)17 * 8 + 6 = 163.
            this.Height = (int)(fH + pad) + (int)(fH1 + pad) * 8 + 6;
            this.Width = 110;
        }

        [DefaultValue(typeof(Color), "150, 128, 208, 255"),
        Category("附加属性"), Description("标题框颜色")]
        public Color TitleBoxColor
        {
            get
            {
                return this._titleBoxColor;
            }
            set
            {
                this._titleBoxColor = value;
                this.Invalidate();
            }
        }

        [DefaultValue(typeof(Color), "DimGray"),
        Category("附加属性"), Description("文本颜色")]
        public Color TextColor
        {
            get
            {
                return this._textColor;
            }
            set
            {
                this._textColor = value;
                this.Invalidate();
            }
        }

        [DefaultValue(typeof(Font), "Arial, 10.5pt, style=Bold"),
        Category("附加属性"), Description("标题字体")]
        public Font TextFont
        {
            get
            {
                return this._textFont;
            }
            set
            {
                // No Invalidate here, so a new font shows only at the next repaint.
                this._textFont = value;
            }
        }

        [DefaultValue(false),
        Category("附加属性"), Description("指示控件是否当前的活动控件")]
        public bool Activity
        {
            get { return _activity; }
            set { _activity = value; this.Invalidate(false); }
        }

        public string DevId
        {
            get { return _devId; }
            set { _devId = value; }
        }

        public Dictionary<string, string> ChannelList
        {
            // Replaces the whole dictionary reference; edits made inside the old dictionary do not
            // trigger a repaint.
            set { _channelList = value; this.Invalidate(false); }
            get { return _channelList; }
        }

        protected override void OnClick(EventArgs e)
        {
            // Without a parent the method returns early, so base.OnClick is skipped and Click
            // handlers are not raised.
            if (this.Parent == null) return;
            foreach (Control ct in this.Parent.Controls)
            {
                if (!(ct is NetChannel)) continue;
                NetChannel sibling = ct as NetChannel;
                // Matching is by Name, so siblings that share this Name all become active
                // together.
                if (sibling.Name == this.Name)
                {
                    sibling.Activity = true;
                }
                else
                {
                    sibling.Activity = false;
                }
            }
            // Called after the Activity flags are updated, so Click handlers see the new active
            // control.
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float iTextW = g.MeasureString(this.Text, this._textFont).Width;
            float iTextH = g.MeasureString(this.Text, this._textFont).Height;
            // The title band is the text height plus 4 pixels, inset 2 pixels from the edges.
            Rectangle titleRect = new Rectangle(2, 2, this.Width - 4, (int)(iTextH + 4));
            //画标题框
            using (SolidBrush titleBrush = new SolidBrush(this._titleBoxColor))
                g.FillRectangle(titleBrush, titleRect);
            StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            //写入标题文字
            if (!this._activity)
            {
                using (SolidBrush textBrush = new SolidBrush(this._textColor))
                    g.DrawString(this.Text, this._textFont, textBrush,
                    new RectangleF((this.Width - iTextW) / 2, 5, iTextW, iTextH), sf);
            }
            else
            {
                g.DrawString(this.Text, this._textFont, Brushes.Red,
                new RectangleF((this.Width - iTextW) / 2, 5, iTextW, iTextH), sf);
            }
            //绘制平滑边框
            ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, Border3DStyle.Flat);
            //绘制内容
            sf.Alignment = StringAlignment.Near;
            int ic = 0;
            // The division is done in integers before the conversion to float; e.g. Height 163 and
            // title height 21 give (163 - 21 - 4) / 8 = 17.
            float itemH = (this.Height - titleRect.Height - 4) / 8;
            foreach (string desKey in _channelList.Keys)
            {
                string strTemp = (ic + 1).ToString() + "." + _channelList[desKey];
                // Rows stack below the title, so a ninth or later entry lands past the bottom and
                // cannot be seen.
                RectangleF rectTemp = new RectangleF(2, titleRect.Bottom + 2 + itemH * ic, this.Width - 4, itemH);
                g.DrawString(strTemp, this.Font, Brushes.Black, rectTemp, sf);
                ic++;
            }
            // The StringFormat is disposed here, while the brushes are released by their using
            // blocks.
            sf.Dispose();
        }
    }
}

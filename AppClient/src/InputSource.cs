/*
 * User control that draws a routing diagram. One filled box per input name is stacked on the left,
 * each line runs right into a vertical bus, and a connector leads from the bus to a read-only text
 * box showing the chosen source. Clicking the text box's drop-down icon builds a menu from
 * SourceList. Picking an item updates the selected text and its index, and raises SelectChanged
 * only when the text differs. Inilt resizes the control and places the text box whenever the
 * lists, box size or control size change.
 */
using AppControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace AppClient
{
    public partial class InputSource : UserControl
    {
        /// <summary>
        /// _y_space is the gap between boxes and _x_space the length of each horizontal connector;
        /// h_off pads the height, and half of w_off insets the boxes and the text box.
        /// </summary>
        int _y_space = 15;
        int _x_space = 50;
        int h_off = 4;
        int w_off = 4;
        string[] _inputList = new string[] { "Input A", "Input B" };
        Size _textSize = new Size(100, 20);
        string[] _sourceList = new string[] { "Analog", "SPDIF" };
        /// <summary>
        /// Each setter that changes the selected text also sets its index in _sourceList, and the
        /// reverse.
        /// </summary>
        string _selectText = "";
        uint _selectValue = 0;
        [Browsable(true), Category("附加属性"), Description("输入名称列表")]
        public string[] InputList
        { get => _inputList; set { _inputList = value; Inilt(); Invalidate(false); } }
        [Browsable(true), Category("附加属性"), Description("通道名称框的大小")]
        public Size TextSize
        { get => _textSize; set { _textSize = value; Inilt(); Invalidate(false); } }

        [Browsable(true), Category("附加属性"), Description("音源输入列表")]
        public string[] SourceList
        {
            get => _sourceList; set
            {
                _sourceList = value;
                if (_sourceList.Length == 0) return;
                // A surviving selection gets its index recomputed, since its position may move;
                // e.g. going from {Analog, SPDIF} with SPDIF selected to {SPDIF, Line} keeps SPDIF
                // and changes the value from 1 to 0.
                if (_sourceList.Contains(_selectText))
                {
                    _selectValue = (uint)Array.IndexOf(_sourceList, _selectText);
                    txt.Text = _selectText;
                }
                else
                {
                    _selectText = _sourceList[0];
                    _selectValue = 0;
                    txt.Text = _selectText;
                }


            }
        }
        [Browsable(true), Category("附加属性"), Description("已选择的音源输入文本")]
        public string SelectText
        {
            get => _selectText; set {
                // Text not in SourceList is ignored; IndexOf takes the first match, so duplicate
                // names resolve to the first index.
                if (!_sourceList.Contains(value))
                    return;
                _selectText = value;
                _selectValue = (uint)Array.IndexOf(_sourceList, _selectText);
                txt.Text = _selectText;
            }
        }
        [Browsable(true), Category("附加属性"), Description("已选择的音源输入值，这里主要根据音源输入列表顺序算出")]
        public uint SelectValue
        {
            get => _selectValue; set
            {
                // Indexes from Length upward are ignored, and uint excludes negatives.
                if (value >= _sourceList.Length)
                    return;
                _selectValue = value;
                _selectText = _sourceList[Convert.ToInt32(_selectValue)];
                txt.Text = _selectText;
            }
        }
        BorderStyle _borderStyle = BorderStyle.None;
        /// <summary>获取或设置控件的边框样式。</summary>
        /// <returns>BorderStyle 值之一。默认值为 None。</returns>
        [Browsable(true), Category("附加属性"), Description("控件中的边框样式")]
        public BorderStyle BorderStyle
        {
            get
            {
                return this._borderStyle;
            }
            set
            {
                this._borderStyle = value;
                Invalidate();
            }
        }
        private Font _textFont = new Font("Arial", 10.5f, FontStyle.Bold);
        [Browsable(true), Category("附加属性"), DefaultValue(typeof(Font)), Description("输入名称字体")]
        public Font TextFont
        { get => _textFont; set => _textFont = value; }
        [Category("附加属性"), Description("选择项改变时触发")]
        public event EventHandler SelectChanged;
        public InputSource()
        {
            InitializeComponent();
            SetColor();
        }
        /// <summary>
        /// Two rows are assumed when InputList is empty. With the defaults, 2×20 + 15 + 4 gives
        /// Height 59, and Width is 100 + 2×50 plus the text box width. Setting Width and Height
        /// re-enters Inilt through OnSizeChanged, but that pass computes the same size. Any outside
        /// resize is therefore replaced by this computed one.
        /// </summary>
        void Inilt()
        {
            int rowCount = 2;
            if (_inputList.Length > 0)
            {
                rowCount = _inputList.Length;
            }
            Height = _textSize.Height * rowCount + _y_space * (rowCount - 1) + h_off;
            Width = _textSize.Width + _x_space * 2 + txt.Width;
            txt.Top = (Height - txt.Height) /2 ;
            txt.Left= Width - txt.Width - w_off/2;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Inilt();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            Color color = ControlMess.AppColor;
            int rowCount = 2;
            if (_inputList.Length > 0)
            {
                rowCount = _inputList.Length;
            }
            // This centres the box block vertically; with the default height, (59 − 55)/2 leaves 2
            // px above it.
            int top = (Height - (_textSize.Height * rowCount + _y_space * (rowCount - 1))) / 2;
            Brush brush = new SolidBrush(color);
            Brush brushText = new SolidBrush(ControlMess.TextColor);
            Pen pen = new Pen(color, 2);
            StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox);
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // Names are drawn only for existing entries, so an empty InputList shows two blank
            // boxes.
            for (int i = 0; i < rowCount; i++)
            {

                Rectangle r = new Rectangle(new Point(w_off/2, top + (_textSize.Height + _y_space) * i), _textSize);
                g.FillRectangle(brush, r);
                g.DrawLine(pen, r.Right, r.Top + r.Height/2, r.Right + _x_space, r.Top + r.Height / 2);
                if (i < _inputList.Length)
                {
                    g.DrawString(_inputList[i], _textFont, brushText, r, format);
                }
            }


            // The bus sits where the row lines end and joins the first box's midpoint to the last
            // box's midpoint. The next line runs from the bus to the text box's left edge at its
            // vertical centre.
            g.DrawLine(pen, w_off / 2 + _textSize.Width + _x_space, top + _textSize.Height / 2, w_off / 2 + _textSize.Width + _x_space, Height - top - _textSize.Height / 2);
            g.DrawLine(pen, w_off / 2 + _textSize.Width + _x_space, txt.Top + txt.Height / 2, txt.Left, txt.Top + txt.Height / 2);
            // FixedSingle is drawn as a flat 3D border; None draws nothing.
            if (_borderStyle == BorderStyle.Fixed3D)
            {
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
            }
            else if (_borderStyle == BorderStyle.FixedSingle)
            {
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Flat);
            }
            brush.Dispose();
            brushText.Dispose();
            pen.Dispose();
            format.Dispose();
        }


        private void txt_IconClick(object sender, EventArgs e)
        {


            // The menu is rebuilt on each click to match the current list and selection. Its
            // height starts at 5 and grows by 22 px per item, e.g. 49 for two sources.
            Cmenu.Items.Clear();
            Cmenu.Height = 5;
            Cmenu.Width = txt.Width - 2;
            ToolStripMenuItem item;
            foreach (string str_item in _sourceList)
            {
                item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu.Width - 1, 22);
                item.Text = str_item;
                // The index is stored as text in Name, and item_Click parses it back into the
                // selected value.
                item.Name = Array.IndexOf(_sourceList, str_item).ToString();
                Cmenu.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += item_Click;
                if (str_item == _selectText)
                {
                    item.Checked = true;
                }
                Cmenu.Items.Add(item);

            }
            Cmenu.Show(txt, 1, txt.Height);

        }

        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // Both fields are rewritten even when the same item is picked again; only the event
            // depends on a change.
            bool changed = false;
            if (_selectText != item.Text)
                changed = true;
            _selectText = item.Text;
            _selectValue = Convert.ToUInt32(item.Name);
            txt.Text = _selectText;
            if (changed)
            {
                if (SelectChanged != null)
                {
                    SelectChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Menu highlight colours derive from ControlMess.AppColor, and the hover colour is reused
        /// for the splitter and border.
        /// </summary>
        public void SetColor()
        {
            Color color = ControlMess.AppColor;
            Cmenu.ItemHover = RenderHelper.GetColor(color, 0, -35, -24, -9);
            Cmenu.ItemPressed = color;
            Cmenu.TitleColor = color;
            Cmenu.ItemSplitter = Cmenu.ItemHover;
            Cmenu.ItemBorder = Cmenu.ItemHover;
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 下拉框，选项为字符串数组
    /// </summary>
    public class MyComboBox : MyBaseTextBox
    {
        string[] _items = new string[0];
        int _itemHeight = 21;
        int _itemWidth = 0;
        ComboBoxStyle _dropDownStyle = ComboBoxStyle.DropDown;
        MyContextMenuStrip _list;

        public MyComboBox()
        {
            txt.TextChanged += new EventHandler(txt_TextChanged);
            txt.MouseDown += new MouseEventHandler(txt_MouseDown);
        }

        #region 属性

        /// <summary>
        /// 选项
        /// </summary>
        [Category("附加属性"), Description("选项")]
        public string[] Items
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// 当前文本在选项中的序号，不在选项中时为-1
        /// </summary>
        [Category("附加属性"), Description("当前文本在选项中的序号")]
        public int SelectedIndex
        {
            get { return _items == null ? -1 : Array.IndexOf(_items, Text); }
            set
            {
                if (_items != null && value >= 0 && value < _items.Length)
                {
                    Text = _items[value];
                }
            }
        }

        /// <summary>
        /// 下拉列表每项的高度
        /// </summary>
        [Category("附加属性"), Description("下拉列表每项的高度"), DefaultValue(21)]
        public int ItemHeight
        {
            get { return _itemHeight; }
            set { _itemHeight = value; }
        }

        /// <summary>
        /// 下拉列表的宽度，0表示与控件同宽
        /// </summary>
        [Category("附加属性"), Description("下拉列表的宽度"), DefaultValue(0)]
        public int ItemWidth
        {
            get { return _itemWidth; }
            set { _itemWidth = value; }
        }

        /// <summary>
        /// 下拉样式：DropDownList时点击文本也打开列表
        /// </summary>
        [Category("附加属性"), Description("下拉样式"), DefaultValue(typeof(ComboBoxStyle), "DropDown")]
        public ComboBoxStyle DropDownStyle
        {
            get { return _dropDownStyle; }
            set { _dropDownStyle = value; }
        }

        /// <summary>
        /// 下拉按钮的宽度
        /// </summary>
        protected override int ButtonWidth
        {
            get { return Height - 2; }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 文本改变时触发（选择、键入或代码赋值）
        /// </summary>
        [Category("附加属性"), Description("文本改变时触发")]
        public event EventHandler MyTextChanged;

        #endregion

        #region 方法

        /// <summary>
        /// 打开下拉列表
        /// </summary>
        private void ShowList()
        {
            if (_items == null || _items.Length == 0)
            {
                return;
            }

            if (_list == null)
            {
                _list = new MyContextMenuStrip();
                _list.ShowImageMargin = false;
            }

            _list.Items.Clear();
            foreach (string item in _items)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem(item);
                mi.AutoSize = false;
                mi.Size = new Size(_itemWidth > 0 ? _itemWidth : Width, _itemHeight);
                mi.Click += new EventHandler(item_Click);
                _list.Items.Add(mi);
            }
            _list.Show(this, 0, Height);
        }

        private void item_Click(object sender, EventArgs e)
        {
            Text = ((ToolStripItem)sender).Text;
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (MyTextChanged != null)
            {
                MyTextChanged(this, e);
            }
        }

        private void txt_MouseDown(object sender, MouseEventArgs e)
        {
            if (_dropDownStyle == ComboBoxStyle.DropDownList && e.Button == MouseButtons.Left)
            {
                ShowList();
            }
        }

        protected override void OnButtonDown(Point p)
        {
            ShowList();
        }

        protected override void DrawButton(Graphics g, Rectangle rect)
        {
            DrawArrow(g, rect, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _list != null)
            {
                _list.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

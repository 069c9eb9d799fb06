using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 一个输出通道的路由行：标题和各输入通道的开关按钮
    /// </summary>
    public class RoutingControl : UserControl
    {
        #region 变量

        private const int TextWidth = 125;      //标题宽度

        private MyLable lbl_Output = new MyLable();
        private MyButtonList btnList = new MyButtonList();
        private int _inputNum;
        private List<string> _routeList = new List<string>();

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public RoutingControl()
        {
            lbl_Output.AutoSize = false;
            lbl_Output.TextAlign = ContentAlignment.MiddleRight;
            lbl_Output.Bounds = new Rectangle(0, 0, TextWidth - 5, 30);
            btnList.MutiSelect = true;
            btnList.ItemSize = new Size(16, 22);
            btnList.ItemSpace = 2;
            btnList.NormalColor = Color.FromArgb(210, 210, 210);
            btnList.SelectColor = ControlMess.AppColor;
            btnList.Location = new Point(TextWidth, 4);
            btnList.ButtonClick += new EventHandler(btnList_ButtonClick);
            Controls.Add(lbl_Output);
            Controls.Add(btnList);
            Size = new Size(TextWidth + 20, 30);
        }

        #region 属性

        /// <summary>
        /// 输出通道名，如"Out0"
        /// </summary>
        [Category("附加属性"), Description("输出通道名")]
        public string OutputName { get; set; }

        /// <summary>
        /// 标题文本
        /// </summary>
        [Category("附加属性"), Description("标题文本")]
        public string OutPutText
        {
            get { return lbl_Output.Text; }
            set { lbl_Output.Text = value; }
        }

        /// <summary>
        /// 输入通道数，每个输入一个按钮，名称为"In"+序号
        /// </summary>
        [Category("附加属性"), Description("输入通道数")]
        public int InputNum
        {
            get { return _inputNum; }
            set
            {
                _inputNum = value;
                InitiItems();
            }
        }

        /// <summary>
        /// 已接通的路由，如"In0-Out1"；对应的按钮为选中
        /// </summary>
        [Category("附加属性"), Description("已接通的路由")]
        public List<string> RouteList
        {
            get { return _routeList; }
            set
            {
                _routeList = value ?? new List<string>();
                InitiItems();
            }
        }

        /// <summary>
        /// 输入按钮列表，SelectedItem为最近点击的按钮
        /// </summary>
        [Browsable(false)]
        public MyButtonList ButtonList
        {
            get { return btnList; }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 点击输入按钮时触发，ButtonList.SelectedItem的IsSelect已是新状态
        /// </summary>
        [Category("附加属性"), Description("点击输入按钮时触发")]
        public event EventHandler ButtonClick;

        private void btnList_ButtonClick(object sender, EventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        #endregion

        #region 方法

        /// <summary>
        /// 按输入数和路由表生成按钮
        /// </summary>
        private void InitiItems()
        {
            btnList.Items.Clear();
            for (int i = 0; i < _inputNum; i++)
            {
                string name = "In" + i;
                btnList.Items.Add(new ButtonItem { Name = name, Text = ((char)('A' + i)).ToString(), IsSelect = _routeList.Contains(name + "-" + OutputName) });
            }
            btnList.Size = new Size(Math.Max(1, _inputNum * (btnList.ItemSize.Width + btnList.ItemSpace)), btnList.ItemSize.Height);
            Width = btnList.Right + 5;
            btnList.Invalidate();
        }

        #endregion
    }
}

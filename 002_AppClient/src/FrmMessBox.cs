using System;
using System.Drawing;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// 提示框：显示文本编号对应的语言文本
    /// </summary>
    public partial class FrmMessBox : Win8Form
    {
        /// <summary>
        /// 提示框
        /// </summary>
        /// <param name="textNo">文本编号，找不到时直接显示该文本</param>
        /// <param name="titleNo">标题编号</param>
        /// <param name="buttons">按钮</param>
        /// <param name="icon">图标</param>
        public FrmMessBox(string textNo, string titleNo, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();
            AppCommon.SetText(this);
            string text = AppCommon.GetText(Name, textNo);
            lbl_Text.Text = text == "" ? textNo : text;
            Text = AppCommon.GetText(Name, titleNo);
            switch (icon)
            {
                case MessageBoxIcon.Asterisk:
                    pBox.Image = SystemIcons.Asterisk.ToBitmap();
                    break;
                case MessageBoxIcon.Exclamation:
                    pBox.Image = SystemIcons.Exclamation.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    pBox.Image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageBoxIcon.Hand:
                    pBox.Image = SystemIcons.Hand.ToBitmap();
                    break;
            }
            btn_OK.Visible = buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel;
            btn_Yes.Visible = btn_No.Visible = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
            btn_Cancel.Visible = buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNoCancel;
            // 可见按钮从右向左排列
            int right = pnl_Btn.Width - 10;
            foreach (MyBaseButton btn in new MyBaseButton[] { btn_Cancel, btn_No, btn_Yes, btn_OK })
            {
                if (!btn.Visible) continue;
                btn.Left = right - btn.Width;
                right = btn.Left - 8;
            }
            AcceptButton = btn_OK.Visible ? btn_OK : btn_Yes;
            CancelButton = btn_Cancel.Visible ? btn_Cancel : (btn_No.Visible ? btn_No : btn_OK);
            btn_OK.BaseColor = btn_Yes.BaseColor = btn_No.BaseColor = btn_Cancel.BaseColor = ControlMess.AppColor;
        }
    }
}

/*
 * A message dialog whose body and title text come from the language tables through AppCommon. The
 * MessageBoxIcon argument picks a system icon, and the MessageBoxButtons argument decides which of
 * the four designer buttons are visible. The visible buttons are then laid out right to left in
 * the bottom panel, and Enter and Esc are bound to the matching buttons.
 */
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
            // When the lookup returns an empty string, textNo itself is shown, so callers may pass
            // literal text instead of a text number.
            lbl_Text.Text = text == "" ? textNo : text;
            Text = AppCommon.GetText(Name, titleNo);
            // Information and Error are aliases of Asterisk and Hand in MessageBoxIcon, so they
            // match here too; None leaves the picture box empty.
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
            // 窗体显示前按钮的Visible总是false，所以按下面的标志排列
            bool ok = buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel;
            bool yesNo = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
            bool cancel = buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNoCancel;
            btn_OK.Visible = ok;
            btn_Yes.Visible = btn_No.Visible = yesNo;
            btn_Cancel.Visible = cancel;
            // 可见按钮从右向左排列
            int right = pnl_Btn.Width - 10;
            // The order here and in shown must match index for index, because shown[i] decides
            // whether btns[i] takes a slot.
            MyBaseButton[] btns = { btn_Cancel, btn_No, btn_Yes, btn_OK };
            bool[] shown = { cancel, yesNo, yesNo, ok };
            for (int i = 0; i < btns.Length; i++)
            {
                if (!shown[i]) continue;
                btns[i].Left = right - btns[i].Width;
                right = btns[i].Left - 8;
            }
            // Without an OK button, Enter goes to Yes.
            AcceptButton = ok ? btn_OK : btn_Yes;
            // Esc prefers Cancel, then No, then OK, so in an OK-only box Esc clicks OK and closes
            // with that button's result.
            CancelButton = cancel ? btn_Cancel : (yesNo ? btn_No : btn_OK);
            // Every button takes the current theme colour when the dialog is built.
            btn_OK.BaseColor = btn_Yes.BaseColor = btn_No.BaseColor = btn_Cancel.BaseColor = ControlMess.AppColor;
        }
    }
}

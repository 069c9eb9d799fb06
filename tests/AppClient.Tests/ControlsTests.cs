/*
 * Checks the input widgets by calling their protected On… handlers through reflection, as Windows
 * Forms would on user input. Each test builds one control, counts its events, then types into its
 * inner TextBox, presses keys or clicks at computed points. It asserts the resulting values,
 * clamping and which events fired. Values set from code raise no ValueChanged or ButtonClick,
 * while user actions do. The last test shows a bordered form and checks its client layout and
 * close box.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using AppControl;
using Xunit;

namespace AppClient.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// 调用控件的受保护事件方法，模拟用户操作
        /// </summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            // GetMethod matches parameter types exactly, so e must have the handler's declared
            // argument type; a subclass of it finds no method.
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Returns the first direct TextBox child, or null if the control has none.
        /// </summary>
        static TextBox Inner(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is TextBox)
                {
                    return (TextBox)child;
                }
            }
            return null;
        }

        [Fact]
        public void DrcThresholdTypedOrSlidRaisesValueChangedWithThatValue()
        {
            MyDrcControl drc = new MyDrcControl();
            drc.ThrdMaxValue = 6;
            drc.ThrdMinValue = -90;
            drc.ThrdValue = 0;
            int raised = 0;
            drc.ValueChanged += (s, e) => raised++;

            // Typing -12 and pressing Enter commits it, raises one ValueChanged and records the
            // threshold as the last edited item in Logo.
            TextBox box = Inner(drc.Controls["txt_Thrd"]);
            box.Text = "-12";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(1, raised);
            Assert.Equal(-12f, drc.ThrdValue);
            Assert.Equal(MyDrcControl.DrcLogo.Thrd, drc.Logo);

            MyNewTrackBar bar = (MyNewTrackBar)drc.Controls["tBar"];
            // The bar holds the value times 100, so -12 dB is -1200.
            Assert.Equal(-1200, bar.Value);
            // Pressing and releasing half a thumb below the top edge moves the bar to its top end,
            // 600 (6 dB). This raises at least one more ValueChanged.
            Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, bar.TrackerSize.Width / 2, 0));
            Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, bar.TrackerSize.Width / 2, 0));
            Assert.Equal(600, bar.Value);
            Assert.True(raised >= 2);
            Assert.Equal(6f, drc.ThrdValue);
        }

        [Fact]
        public void UpDownTextStepsWithinRangeAndOnlyUserEditsRaiseValueChanged()
        {
            MyUpDownText txt = new MyUpDownText();
            txt.Size = new System.Drawing.Size(69, 24);
            txt.MaxValue = 15;
            txt.MinValue = 0.27f;
            txt.Increment = 1;
            txt.Places = 2;
            txt.Value = 14.5f;
            int changed = 0, clicked = 0;
            txt.ValueChanged += (s, e) => changed++;
            txt.UpDownClick += (s, e) => clicked++;

            // 代码赋值（如从设备刷新）不触发ValueChanged，且限制在范围内
            txt.Value = 40;
            txt.Text = "0.1";
            Assert.Equal(0, changed);
            Assert.Equal(0.27f, txt.Value);
            Assert.Equal((0.27).ToString("F2"), txt.Text);

            // 上按钮按Increment步进，到最大值为止
            txt.Value = 14.5f;
            // x = Width - 4 = 65 and y = 3 land on the upper arrow at the right edge.
            MouseEventArgs up = new MouseEventArgs(MouseButtons.Left, 1, txt.Width - 4, 3, 0);
            Raise(txt, "OnMouseDown", up);
            // 14.5 + 1 is clamped to 15, and the second press leaves 15 unchanged. ValueChanged
            // therefore fires once while UpDownClick fires for both presses.
            Raise(txt, "OnMouseDown", up);
            Assert.Equal(15f, txt.Value);
            Assert.Equal(1, changed);
            Assert.Equal(2, clicked);

            // 键入无法解析的文本时恢复原值，不触发事件
            TextBox box = Inner(txt);
            // abc cannot be parsed, so Value stays 15 and changed stays 1.
            box.Text = "abc";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(15f, txt.Value);
            Assert.Equal(1, changed);
        }

        [Fact]
        public void TextBoxInputtypeFiltersTypedCharacters()
        {
            MyTextBox txt = new MyTextBox();
            TextBox box = Inner(txt);
            int forwarded = 0;
            txt.KeyPress += (s, e) => forwarded++;

            // Returns true when the inner box leaves the key unhandled, meaning the key is
            // accepted.
            Func<char, bool> typed = c =>
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                Raise(box, "OnKeyPress", e);
                return !e.Handled;
            };

            txt.InputTypeSet = MyBaseTextBox.Inputtype.自由输入;
            Assert.True(typed('中'));
            txt.InputTypeSet = MyBaseTextBox.Inputtype.Normal;
            Assert.False(typed('中'));
            Assert.True(typed('a'));
            Assert.True(typed('\b'));
            txt.InputTypeSet = MyBaseTextBox.Inputtype.Text;
            Assert.False(typed('/'));
            // The three accepted keys (中 in free mode, a and backspace) reached the outer
            // KeyPress; the two rejected ones did not.
            Assert.Equal(3, forwarded);

            MyUpDownText num = new MyUpDownText();
            // MyUpDownText rejects a letter key.
            KeyPressEventArgs letter = new KeyPressEventArgs('x');
            Raise(Inner(num), "OnKeyPress", letter);
            Assert.True(letter.Handled);
        }

        [Fact]
        public void ButtonListClickSelectsAndRaisesButtonClick()
        {
            MyButtonList list = new MyButtonList();
            // Items are 90 px wide in a row, so x = 10, 100 and 190 fall on items 0, 1 and 2.
            list.Size = new System.Drawing.Size(300, 25);
            list.ItemSize = new System.Drawing.Size(90, 25);
            foreach (string name in new[] { "IGain", "OGain", "Delay" })
            {
                list.Items.Add(new ButtonItem { Name = name, Text = name });
            }
            ButtonItem clicked = null;
            list.ButtonClick += (s, e) => clicked = ((MyButtonList)s).SelectedItem;
            Action<int> click = x =>
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0);
                Raise(list, "OnMouseDown", e);
                Raise(list, "OnMouseUp", e);
            };

            // 代码选择不触发事件
            list.SelectedName = "IGain";
            Assert.Null(clicked);
            Assert.True(list.Items[0].IsSelect);

            // 单选：点击的按钮选中，其余取消
            click(100);
            Assert.Same(list.Items[1], clicked);
            Assert.False(list.Items[0].IsSelect);
            Assert.True(list.Items[1].IsSelect);
            Assert.Equal(1, list.SelectedIndex);

            // 不可用的按钮不能点击
            list.Items[2].Enable = false;
            // Disabled item 2 neither becomes selected nor raises ButtonClick, so clicked still
            // holds item 1.
            click(190);
            Assert.Same(list.Items[1], clicked);
            Assert.False(list.Items[2].IsSelect);

            // 多选：点击切换选中
            list.MutiSelect = true;
            // In multi-select each click toggles an item. Item 0, off since the single-select
            // click, turns on, and item 1 turns off; SelectedItem still reports item 1.
            click(10);
            click(100);
            Assert.True(list.Items[0].IsSelect);
            Assert.False(list.Items[1].IsSelect);
            Assert.Same(list.Items[1], clicked);
        }

        [Fact]
        public void Win8BaseKeepsContentInsideItsFrameAndClosesFromItsBox()
        {
            Win8Base form = new Win8Base();
            form.BorderWidth = 8;
            form.CanResize = false;
            form.CaptionHeight = 25;
            form.ClientSize = new System.Drawing.Size(675, 351);
            form.ControlBoxOffset = new System.Drawing.Point(8, 0);
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            MyPanel pnl = new MyPanel();
            pnl.Dock = DockStyle.Fill;
            form.Controls.Add(pnl);
            bool closed = false;
            form.FormClosed += (s, e) => closed = true;
            form.Show();
            Application.DoEvents();
            // 675 - 2·8 = 659 wide and 351 - 25 - 8 = 318 high: the docked panel fills the client
            // area minus the side and bottom borders and the caption.
            Assert.Equal(new System.Drawing.Rectangle(8, 25, 659, 318), pnl.Bounds);

            // 关闭按钮在右上角、标题栏内
            MouseEventArgs box = new MouseEventArgs(MouseButtons.Left, 1, form.Width - 8 - 15, 10, 0);
            // Both the press and the release fall on the close box; FormClosed fires once messages
            // are pumped.
            Raise(form, "OnMouseDown", box);
            Raise(form, "OnMouseUp", box);
            Application.DoEvents();
            Assert.True(closed);
        }
    }
}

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
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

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

            TextBox box = Inner(drc.Controls["txt_Thrd"]);
            box.Text = "-12";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(1, raised);
            Assert.Equal(-12f, drc.ThrdValue);
            Assert.Equal(MyDrcControl.DrcLogo.Thrd, drc.Logo);

            MyNewTrackBar bar = (MyNewTrackBar)drc.Controls["tBar"];
            Assert.Equal(-1200, bar.Value);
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
            MouseEventArgs up = new MouseEventArgs(MouseButtons.Left, 1, txt.Width - 4, 3, 0);
            Raise(txt, "OnMouseDown", up);
            Raise(txt, "OnMouseDown", up);
            Assert.Equal(15f, txt.Value);
            Assert.Equal(1, changed);
            Assert.Equal(2, clicked);

            // 键入无法解析的文本时恢复原值，不触发事件
            TextBox box = Inner(txt);
            box.Text = "abc";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(15f, txt.Value);
            Assert.Equal(1, changed);
        }
    }
}

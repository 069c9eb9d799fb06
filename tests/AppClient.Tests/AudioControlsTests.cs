using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using Xunit;
using static AppClient.Tests.TestHelper;

namespace AppClient.Tests
{
    public class AudioControlsTests
    {
        private class DragEq : MyEqualizer
        {
            public void Drag(PointF from, Point to)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, (int)from.X, (int)from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }
        }

        private class DragRatio : MyCompRatio
        {
            public void Drag(Point from, Point to)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }
        }

        /// <summary>
        /// 在子控件c上按下、移到to再松开鼠标
        /// </summary>
        private static void Mouse(Control c, Point from, Point to)
        {
            Invoke(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Invoke(c, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            Invoke(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        private static T Child<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && (name == null || c.Name == name))
                    return (T)c;
            }
            return null;
        }

        [Fact]
        public void CurveAtPeakingCentreIsItsGain()
        {
            MyEqualizer eq = new MyEqualizer();
            eq.PeqCount = 2;
            eq.SetEq(0, 0, 1000, 6f, 1.41f, 0);
            eq.SetEq(1, 0, 100, -9f, 4f, 1);
            double phase;
            Assert.Equal(6.0, eq.GetResponse(1000, out phase), 2);
            // 旁通和不可见的段不计入曲线
            eq.SetEq(1, 0, 1000, -9f, 4f, 0);
            eq.ShowNum = 1;
            Assert.Equal(6.0, eq.GetResponse(1000, out phase), 2);
        }

        [Fact]
        public void HighPassSlopeGivesTextbookAttenuationOctaveBelow()
        {
            MyEqualizer eq = new MyEqualizer();
            eq.HLpCount = 2;
            double phase;
            // Butterworth 24dB：10·log10(1 + 2^8)
            eq.SetHlp(0, "H", 1000, 0x20, 0);
            Assert.Equal(-24.10, eq.GetResponse(500, out phase), 1);
            // Linkwitz-Riley 24dB：截止点 -6dB，低一个倍频程为两个二阶Butterworth之和
            eq.SetHlp(0, "H", 1000, 0x22, 0);
            Assert.Equal(-6.02, eq.GetResponse(1000, out phase), 1);
            Assert.Equal(-24.61, eq.GetResponse(500, out phase), 1);
            eq.SetHlp(0, "H", 1000, 0x22, 1);
            Assert.Equal(0.0, eq.GetResponse(500, out phase), 2);
        }

        [Fact]
        public void DraggingBandMovesItAndRaisesEvents()
        {
            DragEq eq = new DragEq { Size = new Size(1001, 247) };
            eq.PeqCount = 3;
            for (int i = 0; i < 3; i++)
                eq.SetEq(i, 0, (uint)(100 * Math.Pow(10, i)), 0f, 1f, 0);
            Paint(eq);
            string seen = "";
            eq.EqPressed += (s, e) => seen += "P" + eq.CurrEqIndex;
            eq.PeqMoved += (s, e) => seen += "M";
            eq.EqMouseUp += (s, e) => seen += "U";
            RectangleF handle = eq.PeqList[0][1].Rectangle;
            PointF centre = new PointF(handle.X + handle.Width / 2, handle.Y + handle.Height / 2);
            // 向右上拖：频率升高、增益升高，且受MaxGain限制
            eq.Drag(centre, new Point((int)centre.X + 100, 0));
            Assert.Equal("P1MU", seen);
            Assert.True(eq.PeqList[0][1].Fc > 1000);
            Assert.Equal(15f, eq.PeqList[0][1].Gain);
        }

        [Fact]
        public void DraggingThresholdAndRatioUpdatesCompressor()
        {
            DragRatio crt = new DragRatio { Size = new Size(242, 242), Threshold = -30, Ratio = 2 };
            float thd = 0, ratio = 0;
            crt.ButtonThdMoved += (s, e) => thd = crt.Threshold;
            crt.ButtonRateMoved += (s, e) => ratio = crt.Ratio;
            // 坐标区 25..227，输入 -90..21 dB
            float scale = 202f / 111;
            Point thdAt = new Point((int)(25 + 60 * scale), (int)(20 + 202 - 60 * scale));
            crt.Drag(thdAt, new Point((int)(25 + 75 * scale), thdAt.Y));
            Assert.Equal(-15f, thd);
            // 压缩比点在输入上限处：输出 -15 + 36/2 = 3dB；拖到 -6dB 即 36/9 = 4:1
            Point rateAt = new Point(227, (int)(222 - 93 * scale));
            crt.Drag(rateAt, new Point(227, (int)(222 - 84 * scale)));
            Assert.Equal(4f, ratio, 1);
        }

        [Fact]
        public void HighLowBarMapsSlopeCodeToItsIndex()
        {
            MyHighLowTextBar bar = new MyHighLowTextBar();
            bar.SlopeItems = new string[] { "Butter 12dB", "Bessel 12dB", "Linkwitz 12dB", "Butter 24dB", "Bessel 24dB", "Linkwitz 24dB" };
            bar.SlopeValues = new byte[] { 0x10, 0x11, 0x12, 0x20, 0x21, 0x22 };
            // 曲线上拖动高通点后，窗体把代码赋给SlopeValue，再把SlopeId存入模型
            bar.SlopeValue = 0x21;
            Assert.Equal(4, bar.SlopeId);
            bar.SlopeId = 2;
            Assert.Equal(0x12, bar.SlopeValue);
            // 未知代码不改变当前斜率
            bar.SlopeValue = 0x33;
            Assert.Equal(2, bar.SlopeId);
        }

        [Fact]
        public void NoiseControlRaisesEventsOnlyForUserChanges()
        {
            MyNoiseControl nc = new MyNoiseControl { GainMaxValue = 6, GainMinValue = -40, GainSmallChange = 0.1f };
            string seen = "";
            nc.PowerChanged += (s, e) => seen += "P" + nc.OnOff;
            nc.ValueChanged += (s, e) => seen += "V";
            nc.BarMouseUp += (s, e) => seen += "U";
            nc.OnOff = 1;
            nc.GainValue = 10;
            Assert.Equal(6f, nc.GainValue);
            Assert.Equal("", seen);
            Invoke(Child<MyBaseButton>(nc), "OnClick", EventArgs.Empty);
            MyNewTrackBar tb = Child<MyNewTrackBar>(nc);
            // 拖到拉杆最左端为下限
            Mouse(tb, new Point(tb.Width / 2, 15), new Point(-50, 15));
            Assert.Matches("^P0V+U$", seen);
            Assert.Equal(-40f, nc.GainValue);
        }

        [Fact]
        public void SineFrequencyBarIsLogarithmic()
        {
            MySineNoise sn = new MySineNoise { FreqMaxValue = 20000, FreqMinValue = 20, FreqSmallChange = 1, FreqValue = 1000 };
            int changed = 0;
            sn.ValueChanged += (s, e) => changed++;
            MyNewTrackBar freq = Child<MyNewTrackBar>(sn);
            // 拉杆正中为20Hz与20kHz的几何中点，约632Hz
            Mouse(freq, new Point(0, 15), new Point(freq.Width / 2, 15));
            Assert.True(changed > 0);
            Assert.InRange(sn.FreqValue, 560f, 710f);
            Assert.Equal(sn.FreqValue, (float)Math.Round(sn.FreqValue));
        }

        [Fact]
        public void MixerGainBarSnapsToStep()
        {
            MyNiceTextBar tb = new MyNiceTextBar { MaxValue = 6, MinValue = -40, SmallChange = 1, Value = -40 };
            float seen = float.NaN;
            bool up = false;
            tb.ValueChanged += (s, e) => seen = tb.Value;
            tb.BarMouseUp += (s, e) => up = true;
            MyNewTrackBar bar = Child<MyNewTrackBar>(tb);
            Mouse(bar, new Point(20, bar.Height), new Point(20, bar.Height / 2));
            Assert.True(up);
            Assert.Equal(tb.Value, seen);
            Assert.Equal((float)Math.Round(seen), seen);
            Assert.InRange(seen, -22f, -12f);
        }

        [Fact]
        public void DelayControlsEditOnlyWithDelayBlock()
        {
            InDelayControl idc = new InDelayControl();
            // 没有延时模块的输入保持只读
            Assert.True(idc.ReadOnly);
            Assert.False(Child<MyBaseButton>(idc).Enabled);
            OutDelayControl odc = new OutDelayControl { StepValue = 0.01f, MinValue = 0, MaxValue = 1000 };
            int clicks = 0;
            odc.ByPassButtonClick += (s, e) => clicks++;
            odc.Value = 1234.567f;
            Assert.Equal(1000f, odc.Value);
            Invoke(Child<MyBaseButton>(odc), "OnClick", EventArgs.Empty);
            Assert.True(odc.IsByPass);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void RoutingRowTogglesInputRoutes()
        {
            RoutingControl rc = new RoutingControl { OutputName = "Out1", InputNum = 3 };
            rc.RouteList = new List<string> { "In0-Out1", "In2-Out1", "In1-Out0" };
            Assert.Equal(new[] { true, false, true }, rc.ButtonList.Items.ConvertAll(i => i.IsSelect).ToArray());
            object sender = null;
            rc.ButtonClick += (s, e) => sender = s;
            // 点第二个按钮（In1）
            Mouse(rc.ButtonList, new Point(25, 10), new Point(25, 10));
            Assert.Same(rc, sender);
            Assert.Equal("In1", rc.ButtonList.SelectedItem.Name);
            Assert.True(rc.ButtonList.SelectedItem.IsSelect);
        }
    }
}

/*
 * Drives the audio widgets as a user would and checks what they produce. It compares equalizer
 * response curves against filter formulas, maps compressor chart drags from pixels to dB, and
 * checks trackbar-based controls that clamp, snap or scale their values. Each mouse gesture is one
 * press, one move and one release, sent either through a subclass or by method name through
 * Invoke. Child finds widgets among direct children only. Values set from code must raise no
 * events, while simulated user input must.
 */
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
        /// <summary>
        /// The subclass reaches the protected mouse handlers directly, so a drag is exactly one
        /// down at from, one move to the end point and one up there, with no intermediate moves.
        /// </summary>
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
            // Same press, move, release sequence as DragRatio.Drag, but called by handler name
            // through Invoke. This works on child controls that are not subclassed here.
            Invoke(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Invoke(c, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            Invoke(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        /// <summary>
        /// Returns the first direct child that is a T and, when name is given, has that Name. It
        /// does not search grandchildren and returns null when nothing matches.
        /// </summary>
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
            // The 100 Hz band is bypassed by its last argument 1, so at 1000 Hz only the first
            // band counts and the curve equals its 6 dB gain.
            Assert.Equal(6.0, eq.GetResponse(1000, out phase), 2);
            // 旁通和不可见的段不计入曲线
            eq.SetEq(1, 0, 1000, -9f, 4f, 0);
            // Band 1 now sits on 1000 Hz unbypassed and would bring the centre to 6 - 9 = -3 dB;
            // limiting ShowNum to 1 hides it, so the result must stay 6.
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
            // 10·log10(257) = 24.10, so 500 Hz, one octave below the 1000 Hz cutoff, must read
            // -24.10 dB.
            Assert.Equal(-24.10, eq.GetResponse(500, out phase), 1);
            // Linkwitz-Riley 24dB：截止点 -6dB，低一个倍频程为两个二阶Butterworth之和
            eq.SetHlp(0, "H", 1000, 0x22, 0);
            Assert.Equal(-6.02, eq.GetResponse(1000, out phase), 1);
            // Each second-order Butterworth is 10·log10(1 + 2^4) = 12.30 dB down at 500 Hz, and
            // two of them give 24.61. At the cutoff each is 3.01 down, which gives the -6.02
            // above.
            Assert.Equal(-24.61, eq.GetResponse(500, out phase), 1);
            // With the last argument 1 the slope no longer shapes the response, which is flat 0 dB
            // at 500 Hz.
            eq.SetHlp(0, "H", 1000, 0x22, 1);
            Assert.Equal(0.0, eq.GetResponse(500, out phase), 2);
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
            // The plot origin is (25, 222) with 202 px for 111 dB, about 1.82 px/dB. A point 60 dB
            // above -90 is the -30 dB threshold, at about (134, 112).
            Point thdAt = new Point((int)(25 + 60 * scale), (int)(20 + 202 - 60 * scale));
            // Moving only along x by 15 dB worth of pixels, to about x = 161, takes the threshold
            // to -15.
            crt.Drag(thdAt, new Point((int)(25 + 75 * scale), thdAt.Y));
            Assert.Equal(-15f, thd);
            // 压缩比点在输入上限处：输出 -15 + 36/2 = 3dB；拖到 -6dB 即 36/9 = 4:1
            Point rateAt = new Point(227, (int)(222 - 93 * scale));
            crt.Drag(rateAt, new Point(227, (int)(222 - 84 * scale)));
            Assert.Equal(4f, ratio, 1);
        }

        [Fact]
        public void NoiseControlRaisesEventsOnlyForUserChanges()
        {
            // Setting OnOff and GainValue from code raises nothing, and 10 is clamped to the 6 dB
            // maximum. Only the button click and the bar drag below append to seen.
            MyNoiseControl nc = new MyNoiseControl { GainMaxValue = 6, GainMinValue = -40, GainSmallChange = 0.1f };
            string seen = "";
            nc.PowerChanged += (s, e) => seen += "P" + nc.OnOff;
            nc.ValueChanged += (s, e) => seen += "V";
            nc.BarMouseUp += (s, e) => seen += "U";
            nc.OnOff = 1;
            nc.GainValue = 10;
            Assert.Equal(6f, nc.GainValue);
            Assert.Equal("", seen);
            // Clicking the inner button turns OnOff from 1 to 0, so PowerChanged logs P0.
            Invoke(Child<MyBaseButton>(nc), "OnClick", EventArgs.Empty);
            MyNewTrackBar tb = Child<MyNewTrackBar>(nc);
            // 拖到拉杆最左端为下限
            Mouse(tb, new Point(tb.Width / 2, 15), new Point(-50, 15));
            // P0 comes first, then one or more V from the drag, then a single U on release.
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
            // √(20·20000) ≈ 632 Hz; the range allows for the pixel the drag lands on. The last
            // check shows FreqSmallChange 1 leaves whole hertz.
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
            // The drag runs on the vertical bar from its bottom edge to half height. The midpoint
            // of -40..6 is -17 dB, and SmallChange 1 must snap the result to a whole number.
            Mouse(bar, new Point(20, bar.Height), new Point(20, bar.Height / 2));
            Assert.True(up);
            Assert.Equal(tb.Value, seen);
            Assert.Equal((float)Math.Round(seen), seen);
            Assert.InRange(seen, -22f, -12f);
        }

        [Fact]
        public void RoutingRowTogglesInputRoutes()
        {
            RoutingControl rc = new RoutingControl { OutputName = "Out1", InputNum = 3 };
            // Only routes ending in this OutputName count, so In0 and In2 are selected; In1-Out0
            // belongs to another output.
            rc.RouteList = new List<string> { "In0-Out1", "In2-Out1", "In1-Out0" };
            Assert.Equal(new[] { true, false, true }, rc.ButtonList.Items.ConvertAll(i => i.IsSelect).ToArray());
            object sender = null;
            rc.ButtonClick += (s, e) => sender = s;
            // 点第二个按钮（In1）
            Mouse(rc.ButtonList, new Point(25, 10), new Point(25, 10));
            // ButtonClick is raised with the RoutingControl itself as sender, not its inner button
            // list.
            Assert.Same(rc, sender);
            Assert.Equal("In1", rc.ButtonList.SelectedItem.Name);
            Assert.True(rc.ButtonList.SelectedItem.IsSelect);
        }
    }
}

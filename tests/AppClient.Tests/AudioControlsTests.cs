using System;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using Xunit;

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

        private static void Paint(Control c)
        {
            using (Bitmap bmp = new Bitmap(c.Width, c.Height))
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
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
    }
}

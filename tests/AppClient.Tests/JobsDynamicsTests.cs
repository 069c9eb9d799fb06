/*
 * Drives the block diagram and the gate, compressor/limiter and delay pages of one unit added
 * through the wizard. Each test uses the forms' own handlers, then checks the unit's DevMess model
 * and the frames queued for it. The constructor loads the start data, sets the language, shows the
 * main window and keeps the unit's row and model. Dispose marks the project saved and disposes the
 * audio windows and the main window. Open reaches a page through an audio window. Frames waits
 * until the unit's send queue reaches an exact length and returns the newest frames. Head and Tip
 * pick out what the asserts compare.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestHelper;

namespace AppClient.Tests
{
    /// <summary>
    /// 方框图、噪声门、压缩限幅和延时：在向导加入的单元上，经窗体自己的处理程序
    /// </summary>
    [Collection("Forms")]
    public class JobsDynamicsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so every test gets its own main window and
        /// its own unit.
        /// </summary>
        private readonly FrmMain _main = new FrmMain();
        /// <summary>
        /// The unit's data row: "mess" gives the model, "guid" keys the send list and queue, and
        /// "routelist" is matched against the diagram's lamps.
        /// </summary>
        private readonly DataRow _row;
        private readonly DevMess _dm;

        /// <summary>
        /// 与Program.Main相同的启动数据，主窗口中由向导加入一台DA3024A
        /// </summary>
        public JobsDynamicsTests()
        {
            StartData();
            // Set before Show and before the unit is added, so the forms created from here on are
            // built under this language.
            CSysMess.SysLang = "L003";
            _main.Show();
            // The unit is added through the wizard on the shown main window; every test works on
            // this row and the model taken from it.
            _row = NewUnit(_main);
            _dm = (DevMess)_row["mess"];
        }

        public void Dispose()
        {
            // With the project marked saved, disposing the main window has nothing to save.
            CSysMess.Saved = true;
            // Copied to a list first because disposing a form removes it from
            // Application.OpenForms while the loop walks it.
            foreach (FrmAudioCtl f in Application.OpenForms.OfType<FrmAudioCtl>().ToList())
                f.Dispose();
            _main.Dispose();
        }

        /// <summary>
        /// 方框图中按钮所打开的音频窗口页
        /// </summary>
        private FrmAudioCtl Open(string page, string chn)
        {
            // The helper takes the channel before the page name, the reverse of this wrapper's
            // order.
            return Audio(_row, chn, page);
        }

        /// <summary>
        /// 等（定时器）把单元的帧放到count帧，返回最后count - from帧
        /// </summary>
        private DataFrame[] Frames(int from, int count)
        {
            // Each Pump lets the unit's timers queue pending edits, for at most 100 rounds. If the
            // queue overshoots, the loop stops at once, and the exact-count assert catches both
            // too few and too many frames.
            for (int i = 0; i < 100 && Queued(_row) < count; i++)
                Pump();
            Assert.Equal(count, Queued(_row));
            // Skip(from) drops the frames queued before the edit. With sent = 3, Frames(3, 4)
            // waits for 4 frames and returns only the newest one.
            return DataSend.DevFrameList[_row["guid"].ToString()].Skip(from).ToArray();
        }

        private static object[] Head(DataFrame df)
        {
            // Function code, module (cast to AudioModule so a failed assert shows names) and
            // channel byte, compared together by the asserts.
            return new object[] { df.Fun, (AudioModule)df.Module, df.Channel };
        }

        /// <summary>
        /// 鼠标移到按钮上时所显示的提示
        /// </summary>
        private static string Tip(UserControl strip, string button)
        {
            Control btn = strip.Controls[button];
            // Mouse enter on the button sets the strip's tooltip text. The text is then read back
            // from the strip's private _toolTip field by reflection.
            Invoke(btn, "OnMouseEnter", EventArgs.Empty);
            ToolTip tip = (ToolTip)strip.GetType().GetField("_toolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(strip);
            return tip.GetToolTip(btn);
        }

        [Fact]
        public void BlockDiagramShowsStripsRoutesTipsLampAndMenu()
        {
            // The wizard leaves one device-mode child in the main window; Single fails if there
            // are none or several.
            FrmDevMode dev = _main.MdiChildren.OfType<FrmDevMode>().Single();
            InputModel[] ins = Find<Panel>(dev, "pnl_In").Controls.OfType<InputModel>().ToArray();
            OutputModel[] outs = Find<Panel>(dev, "pnl_Out").Controls.OfType<OutputModel>().ToArray();
            Assert.Equal(new[] { "In0", "In1" }, ins.Select(m => m.Name));
            Assert.Equal(new[] { "Out0", "Out1", "Out2", "Out3" }, outs.Select(m => m.Name));
            // The 45 px gate button takes its caption from SysLang.
            Assert.Equal("Gate", ins[0].Controls["NoiseGate"].Text);
            // The picture box is rendered off screen into a throwaway bitmap before its lamp
            // buttons are inspected.
            using (Bitmap b = new Bitmap(dev.pBox.Width, dev.pBox.Height))
                dev.pBox.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
            MyLightButton[] lights = dev.pBox.Controls.OfType<MyLightButton>().ToArray();
            // Enabled lamps must match the route list by name in any order. There must be as many
            // disabled lamps as inputs.
            Assert.Equal(((List<string>)_row["routelist"]).OrderBy(k => k), lights.Where(l => l.Enabled).Select(l => l.Name).OrderBy(k => k));
            Assert.Equal(ins.Length, lights.Count(l => !l.Enabled));

            // One value of each kind is set directly in the model, then RefreshTips rebuilds the
            // tips. For example, threshold -6 with ratio 4 reads "-6dB @ 4:1".
            _dm.DelayList["Out1"].Delay.Time = 2.5f;
            _dm.ClipBypassList["Out0"].Bypass.BpValue = 1;
            _dm.CompList["Out2"].RmsDrc.Thrd = -6;
            _dm.CompList["Out2"].RmsDrc.Ratio = 4;
            _dm.GainList["In1"].Gain.Mute = 1;
            _dm.NoiseGateList["In0"].RmsDrc.Thrd = -50;
            dev.RefreshTips();
            Assert.Equal(new[] { "2.5ms", "Bypass", "-6dB @ 4:1", "Mute", "-50dB" },
                new[] { Tip(outs[1], "Delay"), Tip(outs[0], "Limiter"), Tip(outs[2], "Limiter"), Tip(ins[1], "IGain"), Tip(ins[0], "NoiseGate") });
            // A mute replaces the gain button's caption as well as its tip.
            Assert.Equal("Mute", ins[1].Controls["IGain"].Text);

            MyLightButton lamp = Find<MyLightButton>(dev, "btn_State");
            _dm.Online = false;
            // SetState looks the unit up by guid and reads Online from its model: red when
            // offline, green (0, 255, 0) when online.
            dev.SetState(_row["guid"].ToString());
            Assert.Equal(Color.Red, lamp.NormalColor);
            _dm.Online = true;
            dev.SetState(_row["guid"].ToString());
            Assert.Equal(Color.FromArgb(0, 255, 0), lamp.NormalColor);

            // The menu's copy items follow the button it opens on; the unit has input sources.
            MyContextMenuStrip cm = dev.CMenu;
            // On the input PEQ button, input-filter copy and the input mode item are on, and both
            // output copy items are off. The mode item is judged by Available, the others by
            // Enabled.
            RightClick(ins[0].Controls["IPEQ"]);
            Assert.Equal(new[] { true, false, false, true }, new[] { "cm_CopyInFilters", "cm_CopyOutFilters", "cm_CopyOutChannel", "cm_InputMode" }
                .Select(n => n == "cm_InputMode" ? cm.Items[n].Available : cm.Items[n].Enabled));
            cm.Close();
            // On the gate button, input-filter copy is disabled.
            RightClick(ins[0].Controls["NoiseGate"]);
            Assert.False(cm.Items["cm_CopyInFilters"].Enabled);
            cm.Close();
        }

        [Fact]
        public void GatePageStoresAndSendsTheThresholdOfTheChosenInput()
        {
            FrmAudioCtl audio = Open("NoiseGate", "In1");
            MyDrcControl gate = Find<MyDrcControl>(audio, "In1");
            // The page opens with In1's strip active.
            Assert.True(gate.Activity);
            // The queue length before the edit; later frames are counted from here.
            int sent = Queued(_row);

            TypeIn(gate, "txt_Thrd", "-40");
            // One typed threshold yields exactly one new frame.
            DataFrame df = Frames(sent, sent + 1).Single();
            Assert.Equal(-40f, _dm.NoiseGateList["In1"].RmsDrc.Thrd);
            // For In1 the frame carries function code 5, module NG and channel 1; the threshold is
            // the first float in the data.
            Assert.Equal(new object[] { (ushort)5, AudioModule.NG, (byte)1 }, Head(df));
            Assert.Equal(-40f, BitConverter.ToSingle(df.Data, 0));
            // Quick edits on two inputs each go out.
            TypeIn(Find<MyDrcControl>(audio, "In0"), "txt_Thrd", "-50");
            TypeIn(gate, "txt_Thrd", "-45");
            // Frames sent+1 and sent+2 arrive in edit order, as "channel threshold": "0 -50" then
            // "1 -45". Neither edit is merged into the other.
            Assert.Equal(new[] { "0 -50", "1 -45" }, Frames(sent + 1, sent + 3).Select(d => d.Channel + " " + BitConverter.ToSingle(d.Data, 0)));
            audio.Close();
        }

        [Fact]
        public void LimiterPageStoresAndSendsTheCompressorOfTheChosenOutput()
        {
            FrmAudioCtl audio = Open("Limiter", "Out1");
            MyDrcControl comp = Find<MyDrcControl>(audio, "Comp_Out1");
            MyCompRatio curve = Find<MyCompRatio>(audio);
            // Opening on Out1 puts the ratio curve on Out1's compressor.
            Assert.Equal("Out1", curve.ChannelName);
            // The limiter page holds four "Clip_" strips, one per output, nested one level inside
            // its child containers.
            Assert.Equal(4, Find<FrmLimiter>(audio).Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<MyDrcControl>()).Count(c => c.Name.StartsWith("Clip_")));
            // The row captions on the left stand level with the strips' rows in the page's final size.
            Control ratio = Find<MyUpDownText>(comp, "txt_Ratio");
            // The caption and the strip's ratio box count as level when their screen tops differ
            // by at most 10 px.
            Assert.InRange(Find<Label>(audio, "Ratio").PointToScreen(Point.Empty).Y - ratio.PointToScreen(Point.Empty).Y, -10, 10);
            int sent = Queued(_row);

            TypeIn(comp, "txt_Ratio", "4");
            DataFrame df = Frames(sent, sent + 1).Single();
            Assert.Equal(4f, _dm.CompList["Out1"].RmsDrc.Ratio);
            Assert.Equal(4f, curve.Ratio);
            // Compressor frames use the DRC module value as function code and COMP as module. Out1
            // is channel 0x11, and the ratio is the second float, at offset 4.
            Assert.Equal(new object[] { (ushort)AudioModule.DRC, AudioModule.COMP, (byte)0x11 }, Head(df));
            Assert.Equal(4f, BitConverter.ToSingle(df.Data, 4));

            // Quick edits on two outputs, or on a compressor then its limiter, each go out.
            TypeIn(Find<MyDrcControl>(audio, "Comp_Out0"), "txt_Ratio", "2");
            TypeIn(comp, "txt_Ratio", "3");
            TypeIn(Find<MyDrcControl>(audio, "Clip_Out1"), "txt_Release", "200");
            // Channels 16 and 17 (0x10, 0x11) are Out0 and Out1. The limiter release on Out1 goes
            // out as its own CLIP frame after them.
            Assert.Equal(new[] { "COMP 16", "COMP 17", "CLIP 17" }, Frames(sent + 1, sent + 4).Select(d => (AudioModule)d.Module + " " + d.Channel));
            audio.Close();
        }

        [Fact]
        public void LimiterPageServesAnOutputWithoutCompressorBesideOnesWithIt()
        {
            // A unit whose Out1 has only the limiter: its page opens with the curve on a compressor.
            _dm.CompList.Remove("Out1");
            // Mono quits the program on a failure in Load; with nothing to save, it asks nothing.
            CSysMess.Saved = true;
            FrmAudioCtl audio = Open("Limiter", "Out1");
            MyCompRatio curve = Find<MyCompRatio>(audio);
            MyDrcControl clip = Find<MyDrcControl>(audio, "Clip_Out1");
            // With no compressor on Out1, the curve falls on Out0.
            Assert.Equal("Out0", curve.ChannelName);
            // A click on its limiter leaves the curve where it is.
            Invoke(clip, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal("Out0", curve.ChannelName);
            // Its threshold bar, released, stores and sends the limiter.
            int sent = Queued(_row);
            // The threshold is set on the strip itself. The track bar's mouse-up is the event the
            // test uses to commit it.
            clip.ThrdValue = -12;
            Invoke(Find<MyNewTrackBar>(clip), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(-12f, _dm.ClipList["Out1"].PeakDrc.Thrd);
            DataFrame df = Frames(sent, sent + 1).Single();
            // Module CLIP, channel 0x11 for Out1, threshold -12 as the first float.
            Assert.Equal(new object[] { AudioModule.CLIP, (byte)0x11, -12f }, new object[] { (AudioModule)df.Module, df.Channel, BitConverter.ToSingle(df.Data, 0) });
            audio.Close();
        }

        [Fact]
        public void DelayPageStoresAndSendsTypedAndSteppedTimesWithinTheTableRange()
        {
            FrmAudioCtl audio = Open("Delay", "Out0");
            FrmDelay page = Find<FrmDelay>(audio);
            // The page was opened on Out0, but the edits go straight to Out2's control.
            OutDelayControl out2 = Find<OutDelayControl>(audio, "Out2");
            int sent = Queued(_row);

            // A null name types into the delay control's own text box.
            TypeIn(out2, null, "12.34");
            DataFrame df = Frames(sent, sent + 1).Single();
            Assert.Equal(12.34f, _dm.DelayList["Out2"].Delay.Time);
            // Function code 5, module DELAY, channel 0x12 for Out2, time as the first float.
            Assert.Equal(new object[] { (ushort)5, AudioModule.DELAY, (byte)0x12 }, Head(df));
            Assert.Equal(12.34f, BitConverter.ToSingle(df.Data, 0));

            // Up and Down step the last clicked output by the chosen step, kept within 0 to 1000 ms.
            Find<MyRadioButton>(page, "rb_10").Checked = true;
            TypeIn(out2, null, "999.5");
            Invoke(out2, "OnClick", EventArgs.Empty);
            Find<MyBaseButton>(page, "btn_Up").PerformClick();
            Assert.Equal(1000f, _dm.DelayList["Out2"].Delay.Time);
            Invoke(Find<OutDelayControl>(audio, "Out3"), "OnClick", EventArgs.Empty);
            Find<MyBaseButton>(page, "btn_Down").PerformClick();
            Assert.Equal(0f, _dm.DelayList["Out3"].Delay.Time);
            // Frames since sent: [0] 12.34, [1] 999.5, [2] the clamped 1000, [3] Out3's step down.
            Assert.Equal(1000f, BitConverter.ToSingle(Frames(sent, sent + 4)[2].Data, 0));

            // The output's bypass button toggles the delay block's bypass and sends it.
            Invoke(Find<MyBaseButton>(out2), "OnClick", EventArgs.Empty);
            Assert.Equal(1, _dm.DelayList["Out2"].Delay.Bypass);
            // The fifth frame carries the bypass flag in byte 4, after the four-byte time.
            Assert.Equal(1, Frames(sent, sent + 5)[4].Data[4]);
            audio.Close();
        }

        [Fact]
        public void AttackAndReleaseSnapToAllowedTimesInTheDirectionOfTheEdit()
        {
            FrmAudioCtl audio = Open("NoiseGate", "In0");
            MyDrcControl gate = Find<MyDrcControl>(audio, "In0");
            TypeIn(gate, "txt_Attack", "12");
            TypeIn(gate, "txt_Release", "90");
            // Typed 12 is stored as 15 and typed 90 as 80. Model and strip both show the snapped
            // times.
            Assert.Equal(new uint[] { 15, 80 }, new[] { _dm.NoiseGateList["In0"].RmsDrc.Attack, _dm.NoiseGateList["In0"].RmsDrc.Release });
            Assert.Equal(new uint[] { 15, 80 }, new[] { gate.AttackValue, gate.ReleaseValue });

            // Switches the same audio window to the limiter page through its tab list.
            Click(Find<MyButtonList>(audio, "btn_List"), "Limiter");
            MyDrcControl comp = Find<MyDrcControl>(audio, "Comp_Out0");
            MyDrcControl clip = Find<MyDrcControl>(audio, "Clip_Out0");
            TypeIn(comp, "txt_Release", "600");
            TypeIn(clip, "txt_Release", "120");
            // Compressor release 600 becomes 800; limiter release 120 becomes 150.
            Assert.Equal(new uint[] { 800, 150 }, new[] { _dm.CompList["Out0"].RmsDrc.Release, _dm.ClipList["Out0"].PeakDrc.Release });
            audio.Close();
        }

        [Fact]
        public void CompressorReleaseIsNeverShorterThanItsAttack()
        {
            FrmAudioCtl audio = Open("Limiter", "Out0");
            MyDrcControl comp = Find<MyDrcControl>(audio, "Comp_Out0");
            RmsDrc drc = _dm.CompList["Out0"].RmsDrc;
            TypeIn(comp, "txt_Attack", "700");
            // Attack 700 snaps to 800 and pushes the release up to the same 800.
            Assert.Equal(new uint[] { 800, 800 }, new[] { drc.Attack, drc.Release });
            TypeIn(comp, "txt_Release", "100");
            // A release of 100 is held at the attack's 800, in the model and on the strip.
            Assert.Equal(new uint[] { 800, 800 }, new[] { drc.Release, comp.ReleaseValue });
            audio.Close();
        }

        [Fact]
        public void CompressorThresholdStaysAtOrBelowTheLimiters()
        {
            FrmAudioCtl audio = Open("Limiter", "Out3");
            MyDrcControl comp = Find<MyDrcControl>(audio, "Comp_Out3");
            MyDrcControl clip = Find<MyDrcControl>(audio, "Clip_Out3");
            MyCompRatio curve = Find<MyCompRatio>(audio);
            int sent = Queued(_row);

            // Lowering the limiter pulls the compressor down with it, and both blocks go out.
            TypeIn(clip, "txt_Thrd", "-10");
            // Two frames: the limiter's and then the compressor it pulled down.
            DataFrame[] dfs = Frames(sent, sent + 2);
            Assert.Equal(new[] { -10f, -10f, -10f, -10f }, new[] { _dm.ClipList["Out3"].PeakDrc.Thrd, _dm.CompList["Out3"].RmsDrc.Thrd, comp.ThrdValue, curve.Threshold });
            Assert.Equal(new[] { (byte)AudioModule.CLIP, (byte)AudioModule.COMP }, dfs.Select(d => d.Module));

            // Raising the compressor above it, on the strip or on the curve, stops at the limiter.
            TypeIn(comp, "txt_Thrd", "5");
            Assert.Equal(-10f, _dm.CompList["Out3"].RmsDrc.Thrd);
            // Typed 5 is capped at the limiter's -10, and the third frame since sent carries that
            // -10.
            Assert.Equal(-10f, BitConverter.ToSingle(Frames(sent, sent + 3).Last().Data, 0));
            curve.Threshold = 15;
            // Crt_ButtonThdMoved is the page's handler for a threshold drag on the curve. It is
            // called by reflection after the curve is set to 15, and pulls everything back to -10.
            typeof(FrmLimiter).GetMethod("Crt_ButtonThdMoved", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<FrmLimiter>(audio), new object[] { curve, EventArgs.Empty });
            Assert.Equal(new[] { -10f, -10f, -10f }, new[] { _dm.CompList["Out3"].RmsDrc.Thrd, comp.ThrdValue, curve.Threshold });
            // Dragged below the strip's range, it stops at the strip's minimum.
            curve.Threshold = -80;
            typeof(FrmLimiter).GetMethod("Crt_ButtonThdMoved", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<FrmLimiter>(audio), new object[] { curve, EventArgs.Empty });
            // -80 lies below the strip's minimum, so model, strip and curve all end at
            // ThrdMinValue.
            Assert.True(comp.ThrdMinValue > -80);
            Assert.Equal(new[] { comp.ThrdMinValue, comp.ThrdMinValue, comp.ThrdMinValue }, new[] { _dm.CompList["Out3"].RmsDrc.Thrd, comp.ThrdValue, curve.Threshold });
            audio.Close();
        }

        [Fact]
        public void GateAndLimiterBypassIsStoredAndSentAtOnce()
        {
            FrmAudioCtl audio = Open("Limiter", "Out2");
            int sent = Queued(_row);
            Find<MyBaseButton>(Find<MyDrcControl>(audio, "Clip_Out2"), "btn_ByPass").PerformClick();
            Assert.Equal(1u, _dm.ClipBypassList["Out2"].Bypass.BpValue);
            // The limiter bypass is stored in the model and also shows on the curve.
            Assert.True(Find<MyCompRatio>(audio).Bypass);

            Click(Find<MyButtonList>(audio, "btn_List"), "NoiseGate");
            Find<MyBaseButton>(Find<MyDrcControl>(audio, "In1"), "btn_ByPass").PerformClick();
            Assert.Equal(1u, _dm.NgBypassList["In1"].Bypass.BpValue);
            // Each bypass click queued one frame at once, in click order, each carrying 1 as a
            // uint at offset 0.
            DataFrame[] dfs = Frames(sent, sent + 2);
            Assert.Equal(new[] { (byte)AudioModule.CLIP_BYPASS, (byte)AudioModule.NG_BYPASS }, dfs.Select(d => d.Module));
            Assert.Equal(new uint[] { 1, 1 }, dfs.Select(d => BitConverter.ToUInt32(d.Data, 0)));
            audio.Close();
        }
    }
}

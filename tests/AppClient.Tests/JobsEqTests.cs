/*
 * Exercises the equaliser work of one unit: input PEQ, output PEQ with high and low pass, EQ
 * presets, filter copy and paste, and channel copy. Tests that compare against the unit call
 * Online, which opens the serial port to the UnitFixture's simulator at address 5. Read then
 * queues a read frame and drains until the unit acks it. Message boxes and the preset-name dialog
 * are answered by a 50 ms WinForms timer started in the constructor. It records each message text
 * in _asked, so tests can check which prompts appeared and in what order. Dispose stops the timer,
 * closes the port and closes the forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestHelper;

namespace AppClient.Tests
{
    /// <summary>
    /// 均衡的工作：输入PEQ、输出PEQ与高低通、EQ预设、滤波器复制粘贴、通道复制。
    /// 与设备通信的测试使用自己的单元模拟器（DA3024A，地址5），测试结束时关闭串口
    /// </summary>
    [Collection("Forms")]
    public class JobsEqTests : IClassFixture<UnitFixture>, IDisposable
    {
        /// <summary>
        /// Shared by all tests of the class through IClassFixture; only its Port is used here.
        /// </summary>
        private readonly UnitFixture _unit;
        /// <summary>
        /// Texts of every message box the timer answered, in order; tests check the last one or the
        /// whole list.
        /// </summary>
        private readonly List<string> _asked = new List<string>();
        /// <summary>
        /// A WinForms timer, so its Tick runs on the UI thread while a modal dialog pumps messages.
        /// </summary>
        private readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// The answer the timer gives every message box; no test here changes it from Yes.
        /// </summary>
        private DialogResult _reply = DialogResult.Yes;
        /// <summary>
        /// Typed into the preset-name dialog before its OK is clicked; each test sets it just
        /// before pressing the button that opens the dialog.
        /// </summary>
        private string _presetName;

        /// <summary>
        /// 与Program.Main相同的启动数据；提示框按_reply回答并记下文本，预设名称框填入_presetName后确定
        /// </summary>
        public JobsEqTests(UnitFixture unit)
        {
            _unit = unit;
            StartData();
            CSysMess.SysLang = "L003";
            CSysMess.ProjectDt = null;
            _answer.Tick += (s, e) =>
            {
                // Visible boxes are copied to a list first, so closing one does not change the
                // collection being walked.
                foreach (FrmMessBox box in Application.OpenForms.OfType<FrmMessBox>().Where(b => b.Visible).ToList())
                {
                    _asked.Add(Find<MyLable>(box).Text);
                    // Setting DialogResult on a modal box ends its ShowDialog with that answer.
                    box.DialogResult = _reply;
                }
                foreach (FrmEqPreseta f in Application.OpenForms.OfType<FrmEqPreseta>().Where(f => f.Visible).ToList())
                {
                    Field<MyTextBox>(f, "txt_name").Text = _presetName;
                    // The preset-name dialog is filled from _presetName and confirmed through its
                    // own OK button, as a user would.
                    Field<MyBaseButton>(f, "btn_Ok").PerformClick();
                }
            };
            _answer.Start();
        }

        public void Dispose()
        {
            // The timer is disposed first so it cannot answer dialogs after this test. The port is
            // closed so the next Online can open it again.
            _answer.Dispose();
            PortHelper.CloseComPort();
            CloseForms();
        }

        #region 辅助

        /// <summary>
        /// 设备在线：串口接到单元模拟器，设备地址为模拟器的地址
        /// </summary>
        private void Online(DataRow row)
        {
            DevMess dm = row["mess"] as DevMess;
            dm.Online = true;
            // Frames must carry the simulator's address, or the unit does not answer them.
            dm.BaseMode.DevAddr = 5;
            // The port must open at 115200 baud with 8 data bits, or the test stops here.
            Assert.True(PortHelper.OpenComPort(_unit.Port, 115200, 8));
        }

        /// <summary>
        /// 等均衡页的定时器发出修改，且设备的帧都已发出并应答
        /// </summary>
        private static void Drain(DataRow row)
        {
            Queue<DataFrame> q = DataSend.GetQueue(row["guid"].ToString());
            // A page still has edits waiting when any of its private MyTimer fields is enabled;
            // the fields are found by reflection over every open form.
            Func<bool> timing = () => AppCommon.OpenForm.Values.Any(f => f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Any(fi => fi.FieldType == typeof(MyTimer) && ((MyTimer)fi.GetValue(f)).Enabled));
            // Pumps until no page timer runs, the unit's queue is empty and no frame awaits its
            // ack, up to 500 rounds. Then the queue must be empty.
            for (int i = 0; i < 500 && (timing() || q.Count > 0 || DataSend.Pending != null); i++)
                Pump();
            Assert.Empty(q);
        }

        /// <summary>
        /// 从设备读回参数（读入参数的副本），设备须应答无误
        /// </summary>
        private static T Read<T>(DataRow row, T param) where T : ProBase
        {
            // The read is built on a clone and the clone is returned, so the model's own parameter
            // keeps its value and the two can be compared.
            T copy = (T)param.Clone();
            // MaxValue marks "no ack yet". An ack for this unit's guid replaces it with the error
            // code, which must end as 0.
            uint err = uint.MaxValue;
            DataReceive.AckEvents ack = (k, e) => { if (k == row["guid"].ToString()) err = e; };
            DataReceive.RecAckEvents += ack;
            try
            {
                // Earlier edits are drained first, so the read frame goes out after them and the
                // reply shows their result.
                Drain(row);
                FrameBuild.BuildFrame(row, copy, (ushort)FrameTypes.FrameRead, true);
                Drain(row);
            }
            finally
            {
                // Unhooked in finally, so the handler does not outlive a failed drain.
                DataReceive.RecAckEvents -= ack;
            }
            Assert.Equal(0u, err);
            return copy;
        }

        /// <summary>
        /// 设备发送队列中的帧数（没有队列时建一个空的）
        /// </summary>
        private static int Queued(DataRow row)
        {
            return DataSend.GetQueue(row["guid"].ToString()).Count;
        }

        /// <summary>
        /// 在数值框中键入文本并离开
        /// </summary>
        private static void TypeIn(MyUpDownText box, string text)
        {
            TextBox txt = Find<TextBox>(box);
            txt.Text = text;
            // The leave event is raised by reflection after the text is set, as when focus moves
            // away from the box.
            Invoke(txt, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// 在曲线上把点从rc的中心拖动(dx, dy)
        /// </summary>
        private static void Drag(MyEqualizer eq, RectangleF rc, int dx, int dy)
        {
            // The press lands on the rounded centre of the point's rectangle, so the curve picks
            // that point.
            Point from = Point.Round(new PointF(rc.X + rc.Width / 2, rc.Y + rc.Height / 2));
            Invoke(eq, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Invoke(eq, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, from.X + dx, from.Y + dy, 0));
            Invoke(eq, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, from.X + dx, from.Y + dy, 0));
            // Lets the curve's follow-up events run before the test reads values.
            Pump();
        }

        #endregion

        [Fact]
        public void InputBandEditedInItsRowOrDraggedOnTheCurveReachesTheModelAndTheUnit()
        {
            FrmMain main = new FrmMainSingle();
            main.Show();
            DataRow row = NewUnit(main);
            Online(row);
            DevMess dm = row["mess"] as DevMess;
            Audio(row, "In1", "IPEQ");
            // Pages are registered in AppCommon.OpenForm under the unit's guid plus "_InPeq".
            FrmInEq page = (FrmInEq)AppCommon.OpenForm[row["guid"] + "_InPeq"];
            MyEqualizer curve = Find<MyEqualizer>(page);

            // A click in a row's field makes its band the current one on the curve.
            MyUpDownText gain = Find<MyUpDownText>(Find<EqControl>(page, "eqc_3"), "txt_Gain");
            Invoke(Find<TextBox>(gain), "OnClick", EventArgs.Empty);
            // Row eqc_3 is band index 2, the curve's zero-based current band.
            Assert.Equal(2, curve.CurrEqIndex);
            TypeIn(gain, "4.5");
            Peq band = dm.PeqList["In1"][2].Peq;
            Assert.Equal(4.5f, band.Gain);
            double phase;
            // At the band's centre frequency the curve's response equals its gain, 4.5 dB to one
            // decimal.
            Assert.Equal(4.5, curve.GetResponse(band.Fc, out phase), 1);
            // The simulator's copy of the band: same frequency, gain 4.5, bypass 0.
            Peq unit = Read(row, dm.PeqList["In1"][2]).Peq;
            Assert.Equal(new object[] { band.Fc, 4.5f, (byte)0 }, new object[] { unit.Fc, unit.Gain, unit.Bypass });

            // Band 6 dragged up past the top and to the right: its gain stops at MaxGain, and the row follows the curve.
            Paint(curve);
            // Band 6 (index 5) moves 60 px right and 400 px up, far past the top of the plot.
            Drag(curve, curve.PeqList[0][5].Rectangle, 60, -400);
            Peq dragged = dm.PeqList["In1"][5].Peq;
            EqControl eqc6 = Find<EqControl>(page, "eqc_6");
            Assert.Equal(5, curve.CurrEqIndex);
            // The frequency rose above 63 while the gain stopped at MaxGain. Model, curve point
            // and row eqc_6 then hold the same pair.
            Assert.True(dragged.Fc > 63);
            Assert.Equal((float)curve.MaxGain, dragged.Gain);
            Assert.Equal(new object[] { dragged.Fc, dragged.Gain }, new object[] { curve.PeqList[0][5].Fc, curve.PeqList[0][5].Gain });
            Assert.Equal(new object[] { (float)dragged.Fc, dragged.Gain }, new object[] { eqc6.FreqValue, eqc6.GainValue });

            unit = Read(row, dm.PeqList["In1"][5]).Peq;
            Assert.Equal(new object[] { dragged.Fc, dragged.Gain }, new object[] { unit.Fc, unit.Gain });
        }

        [Fact]
        public void BandCountLimitsResetAndBypassAllToTheVisibleBands()
        {
            FrmMain main = new FrmMainSingle();
            main.Show();
            DataRow row = NewUnit(main);
            DevMess dm = row["mess"] as DevMess;
            Audio(row, "In0", "IPEQ");
            FrmInEq page = (FrmInEq)AppCommon.OpenForm[row["guid"] + "_InPeq"];
            MyEqualizer curve = Find<MyEqualizer>(page);
            ProPeq[] bands = dm.PeqList["In0"];

            // Picking "9" in the count menu limits channel 0 to nine bands. The count is stored in
            // the row's eqshownum and on the curve, and row 10 is hidden.
            ToolStripItem nine = Field<MyContextMenuStrip>(page, "cnt_Count").Items.Cast<ToolStripItem>().Single(i => i.Text == "9");
            nine.PerformClick();
            Assert.Equal(9, ((List<int>)row["eqshownum"])[0]);
            Assert.Equal(9, curve.ShowNum);
            Assert.False(Find<EqControl>(page, "eqc_10").Visible);

            int sent = Queued(row);
            // Bypass-all touches only the nine shown bands of the 31, one frame each: nine 1s,
            // then 22 zeros.
            Field<MyBaseButton>(page, "btn_Bp").PerformClick();
            Assert.True(curve.AllByPass);
            Assert.Equal(Enumerable.Repeat((byte)1, 9).Concat(Enumerable.Repeat((byte)0, 22)), bands.Select(b => b.Peq.Bypass));
            Assert.Equal(sent + 9, Queued(row));
            // Pressed again, it clears the bypass on every band.
            Field<MyBaseButton>(page, "btn_Bp").PerformClick();
            Assert.False(curve.AllByPass);
            Assert.All(bands, b => Assert.Equal(0, b.Peq.Bypass));

            // Off-default values on shown band 0, hidden band 20 and output band 0, to see which
            // ones reset changes.
            bands[0].Peq.Gain = 5;
            bands[0].Peq.Q = 8;
            bands[20].Peq.Gain = 3;
            dm.PeqList["Out0"][0].Peq.Q = 8;
            // The defaults (Q 1.41) and a shelf's Q choice (1.00) are read as written where a comma is the decimal separator.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // Input reset, then band 2 is set to a low shelf with Q choice "1.00" while the
                // comma culture is active.
                Field<MyBaseButton>(page, "btn_Rs").PerformClick();
                EqControl eqc2 = Find<EqControl>(page, "eqc_2");
                Find<MyComboBox>(eqc2, "cob_Type").Text = "LSLV";
                Find<MyComboBox>(eqc2, "cob_SlvQ").Text = "1.00";
                Audio(row, "Out0", "OPEQ");
                // The output page is opened and reset under the same culture.
                Field<MyBaseButton>(AppCommon.OpenForm[row["guid"] + "_OutPeq"], "btn_Rs").PerformClick();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // The last prompt is M0039, answered Yes by the timer.
            Assert.Equal(AppCommon.GetText("FrmMessBox", "M0039"), _asked.Last());
            // Band 0 is back to gain 0 and Q 1.41, band 1 holds the shelf's Q 1, and output band 0
            // returns from 8 to 1.41. Hidden band 20 keeps its gain of 3.
            Assert.Equal(new[] { 0f, 1.41f, 1f, 1.41f }, new[] { bands[0].Peq.Gain, bands[0].Peq.Q, bands[1].Peq.Q, dm.PeqList["Out0"][0].Peq.Q });
            Assert.Equal(3f, bands[20].Peq.Gain);

            // Phase and handle visibility are kept per channel.
            Field<ToolStripMenuItem>(page, "cm_ShowPhase").PerformClick();
            Field<MyBaseButton>(page, "btn_Vb").PerformClick();
            Assert.True(dm.ShowPhaseList["In0"]);
            Assert.False(dm.VisiblePointList["In0"]);
            // Switching the page's Channel to In1 and back reloads phase and handle visibility
            // from the per-channel lists.
            page.Channel = "In1";
            Assert.False(curve.ShowPhase);
            page.Channel = "In0";
            Assert.True(curve.ShowPhase);
            Assert.False(curve.AllVisible);
        }

        [Fact]
        public void PeqPageIsUsableInTheNextAudioWindowAfterAnotherTab()
        {
            FrmMain main = new FrmMainSingle();
            main.Show();
            DataRow row = NewUnit(main);
            // Taken once from OpenForm before any audio window is shown; the timer checks this
            // instance in each window.
            FrmInEq page = (FrmInEq)AppCommon.OpenForm[row["guid"] + "_InPeq"];
            // Mono keeps a disabled window's state in its hwnd, not in Control.Enabled.
            MethodInfo enabled = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("IsEnabled", BindingFlags.NonPublic | BindingFlags.Static);
            List<bool> seen = new List<bool>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            // Runs while each ShowDialog blocks. It records whether the page is enabled. On the
            // first window it also switches to the OPEQ tab through the tab handler. It then
            // closes the window so the loop moves on.
            t.Tick += (s, e) =>
            {
                FrmAudioCtl f = Application.OpenForms.OfType<FrmAudioCtl>().LastOrDefault(a => a.Visible);
                if (f == null)
                    return;
                seen.Add((bool)enabled.Invoke(null, new object[] { page.Handle }));
                if (seen.Count == 1)
                {
                    MyButtonList tabs = Find<MyButtonList>(f, "btn_List");
                    tabs.SelectedName = "OPEQ";
                    typeof(FrmAudioCtl).GetMethod("btn_List_ButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { tabs, EventArgs.Empty });
                }
                f.Close();
            };
            t.Start();
            try
            {
                // Two audio windows in turn. The second opens after the first switched to another
                // tab, and its IPEQ page must still be enabled.
                for (int i = 0; i < 2; i++)
                {
                    FrmAudioCtl audio = new FrmAudioCtl
                    {
                        DevRow = row, Channel = "In0", OpenName = "IPEQ",
                        InputList = (List<string>)row["inputlist"], OutputList = (List<string>)row["outputlist"], RouteList = (List<string>)row["routelist"]
                    };
                    audio.ShowDialog();
                }
            }
            finally
            {
                // Disposed in finally so a failed dialog leaves no timer ticking into later tests.
                t.Dispose();
            }
            Assert.Equal(new[] { true, true }, seen);
        }

        [Fact]
        public void OutputHighAndLowPassFromTheBarsOrTheCurveReachTheModelAndTheUnit()
        {
            FrmMain main = new FrmMain();
            main.Show();
            DataRow row = NewUnit(main);
            Online(row);
            DevMess dm = row["mess"] as DevMess;
            Audio(row, "Out1", "OPEQ");
            FrmOutEq page = (FrmOutEq)AppCommon.OpenForm[row["guid"] + "_OutPeq"];
            MyEqualizer curve = Find<MyEqualizer>(page);
            MyHighLowTextBar hpf = Find<MyHighLowTextBar>(page, "HPF");

            // Fc 150 is typed into the HPF bar, and list index 5 is chosen as the slope.
            TypeIn(Find<MyUpDownText>(hpf), "150");
            Find<MyComboBox>(hpf).SelectedIndex = 5;
            Hlpf hp = dm.HpfList["Out1"].Hlpf;
            // The model keeps the slope's place in the list, the curve its code (Linkwitz 24dB).
            Assert.Equal(new object[] { 150u, (byte)5 }, new object[] { hp.Fc, hp.Type });
            Assert.Equal(new object[] { (ushort)150, (byte)0x22 }, new object[] { curve.HLpList[0][0].Fc, curve.HLpList[0][0].Slope });
            double phase;
            // At the cutoff the response is about -6.02 dB, to one decimal.
            Assert.Equal(-6.02, curve.GetResponse(150, out phase), 1);
            // The simulator holds the list index 5, as the model does, not the curve's code.
            Hlpf unit = Read(row, dm.HpfList["Out1"]).Hlpf;
            Assert.Equal(new object[] { 150u, (byte)5 }, new object[] { unit.Fc, unit.Type });

            Paint(curve);
            // The low pass point is dragged 200 px left, lowering its frequency below 20000.
            Drag(curve, curve.HLpList[0][1].Rectangle, -200, 0);
            Hlpf lp = dm.LpfList["Out1"].Hlpf;
            Assert.True(lp.Fc < 20000);
            // The model's Fc, the curve point's Fc and the LPF bar's value agree.
            Assert.Equal(new object[] { lp.Fc, (float)lp.Fc }, new object[] { (uint)curve.HLpList[0][1].Fc, Find<MyHighLowTextBar>(page, "LPF").FcValue });

            Assert.Equal(lp.Fc, Read(row, dm.LpfList["Out1"]).Hlpf.Fc);
        }

        [Fact]
        public void PersonalEditionKeepsEqPresetsAsFilesToStoreRenameRecallAndDelete()
        {
            FrmMain main = new FrmMainSingle();
            main.Show();
            DataRow row = NewUnit(main);
            DevMess dm = row["mess"] as DevMess;
            // Presets are files in EQPresets under the start-up folder, named after the preset
            // with the .EIn24A extension.
            string dir = Path.Combine(Application.StartupPath, "EQPresets");
            // Records whether the folder was absent, so finally deletes it only when this test
            // created it.
            bool made = !Directory.Exists(dir);
            Func<string, string> file = name => Path.Combine(dir, name + ".EIn24A");
            try
            {
                dm.PeqList["In1"][4].Peq.Gain = -7.5f;
                FrmEqPreset presets = new FrmEqPreset { DevRow = row, Channel = "In1" };
                presets.Show();
                ListView lv = Field<ListView>(presets, "lv");
                // Slot 2 (index 1) is chosen; the timer types "Vocal" into the name dialog.
                lv.Items[1].Selected = true;
                _presetName = "Vocal";
                Field<MyBaseButton>(presets, "btn_Store").PerformClick();
                Assert.True(File.Exists(file("Vocal")));
                // The last prompt is M0024.
                Assert.Equal(AppCommon.GetText("FrmMessBox", "M0024"), _asked.Last());
                presets.Close();

                // Opened again, the slot shows the file's name.
                presets = new FrmEqPreset { DevRow = row, Channel = "In1" };
                presets.Show();
                lv = Field<ListView>(presets, "lv");
                // Slot captions read "number:name".
                Assert.Equal("2:Vocal", lv.Items[1].Text);
                lv.Items[1].Selected = true;
                _presetName = "Voice";
                Field<MyBaseButton>(presets, "btn_Rename").PerformClick();
                Assert.Equal("2:Voice", lv.Items[1].Text);
                // Renaming moves the file: no file is left under the old name.
                Assert.False(File.Exists(file("Vocal")));

                dm.PeqList["In1"][4].Peq.Gain = 0;
                int sent = Queued(row);
                Field<MyBaseButton>(presets, "btn_Recall").PerformClick();
                Assert.Equal(DialogResult.OK, presets.DialogResult);
                Assert.Equal(-7.5f, dm.PeqList["In1"][4].Peq.Gain);
                // Recall brings back -7.5 from the file and queues one frame per input band.
                Assert.Equal(sent + dm.InPeqCount, Queued(row));

                presets = new FrmEqPreset { DevRow = row, Channel = "In1" };
                presets.Show();
                lv = Field<ListView>(presets, "lv");
                lv.Items[1].Selected = true;
                Field<MyBaseButton>(presets, "btn_Delete").PerformClick();
                Assert.False(File.Exists(file("Voice")));
                // Delete removes the file and leaves the slot caption as "2:".
                Assert.Equal("2:", lv.Items[1].Text);
            }
            finally
            {
                // Runs even when an assert failed; File.Delete does nothing for a file that is not
                // there.
                foreach (string name in new[] { "Vocal", "Voice" })
                    File.Delete(file(name));
                if (made && Directory.Exists(dir))
                    Directory.Delete(dir);
            }
        }

        [Fact]
        public void NetworkEditionKeepsEqPresetsInTheUnitsDataWithTheFilters()
        {
            FrmMain main = new FrmMain();
            main.Show();
            DataRow row = NewUnit(main);
            DevMess dm = row["mess"] as DevMess;
            // Out2's band 1 Q and its high pass Fc are set before slot 1 is stored.
            dm.PeqList["Out2"][1].Peq.Q = 4f;
            dm.HpfList["Out2"].Hlpf.Fc = 80;
            FrmEqPreset presets = new FrmEqPreset { DevRow = row, Channel = "Out2" };
            presets.Show();
            ListView lv = Field<ListView>(presets, "lv");
            lv.Items[0].Selected = true;
            _presetName = "Sub";
            Field<MyBaseButton>(presets, "btn_Store").PerformClick();
            Assert.Equal("1:Sub", lv.Items[0].Text);
            // The name goes into the model's EqPresetNames for Out2, slot 0.
            Assert.Equal("Sub", dm.EqPresetNames["Out2"][0]);
            // The stored preset is a copy: later edits don't change it.
            dm.PeqList["Out2"][1].Peq.Q = 1f;
            dm.HpfList["Out2"].Hlpf.Fc = 20;
            Assert.Equal(4f, dm.EqPreset["Out2"][0, 1].Peq.Q);

            int sent = Queued(row);
            Field<MyBaseButton>(presets, "btn_Recall").PerformClick();
            Assert.Equal(4f, dm.PeqList["Out2"][1].Peq.Q);
            Assert.Equal(80u, dm.HpfList["Out2"].Hlpf.Fc);
            Assert.Equal(0x12, dm.HpfList["Out2"].Channel);
            // Recall restores Q 4 and Fc 80, puts Out2's channel 0x12 on the high pass, and queues
            // OutPeqCount band frames plus two more.
            Assert.Equal(sent + dm.OutPeqCount + 2, Queued(row));

            presets = new FrmEqPreset { DevRow = row, Channel = "Out2" };
            presets.Show();
            lv = Field<ListView>(presets, "lv");
            lv.Items[0].Selected = true;
            Field<MyBaseButton>(presets, "btn_Delete").PerformClick();
            // Four prompts over store, recall and delete, in order: M0024, M0056, M0028, M0010.
            Assert.Equal(new[] { "M0024", "M0056", "M0028", "M0010" }.Select(k => AppCommon.GetText("FrmMessBox", k)), _asked);
            // Delete clears slot 0's name, stored bands and stored high pass to null.
            Assert.Null(dm.EqPresetNames["Out2"][0]);
            Assert.Null(dm.EqPreset["Out2"][0, 1]);
            Assert.Null(dm.HpfPreset["Out2"][0]);
        }

        [Fact]
        public void CopiedFiltersPasteIntoAnotherChannelAsTheyWereWhenCopied()
        {
            FrmMain main = new FrmMain();
            main.Show();
            DataRow row = NewUnit(main);
            DevMess dm = row["mess"] as DevMess;
            FrmDevMode dev = main.MdiChildren.OfType<FrmDevMode>().Single();
            MyContextMenuStrip cm = dev.CMenu;
            // Off-default values, so the paste can be traced back to the copy.
            dm.PeqList["In0"][7].Peq.Gain = 6f;
            dm.PeqList["Out0"][2].Peq.Type = 1;
            dm.HpfList["Out0"].Hlpf.Fc = 100;

            RightClick(Find<MyBaseButton>(Find<InputModel>(dev, "In0"), "IPEQ"));
            // Paste is disabled while nothing has been copied.
            Assert.False(cm.Items["cm_PasteInFilters"].Enabled);
            cm.Items["cm_CopyInFilters"].PerformClick();
            cm.Close();
            // Changed after the copy; the paste must still bring the 6 held at copy time. The high
            // pass reset to 20 below is checked the same way against 100.
            dm.PeqList["In0"][7].Peq.Gain = -2f;
            RightClick(Find<MyBaseButton>(Find<OutputModel>(dev, "Out0"), "OPEQ"));
            cm.Items["cm_CopyOutFilters"].PerformClick();
            cm.Close();
            dm.HpfList["Out0"].Hlpf.Fc = 20;

            int sent = Queued(row);
            // The device-mode child and its menu are looked up again before each paste.
            dev = main.MdiChildren.OfType<FrmDevMode>().Single();
            cm = dev.CMenu;
            RightClick(Find<MyBaseButton>(Find<InputModel>(dev, "In1"), "IPEQ"));
            Assert.True(cm.Items["cm_PasteInFilters"].Enabled);
            cm.Items["cm_PasteInFilters"].PerformClick();
            cm.Close();
            Assert.Equal(6f, dm.PeqList["In1"][7].Peq.Gain);
            // One frame per input band.
            Assert.Equal(sent + dm.InPeqCount, Queued(row));

            dev = main.MdiChildren.OfType<FrmDevMode>().Single();
            cm = dev.CMenu;
            RightClick(Find<MyBaseButton>(Find<OutputModel>(dev, "Out3"), "OPEQ"));
            cm.Items["cm_PasteOutFilters"].PerformClick();
            Assert.Equal(100u, dm.HpfList["Out3"].Hlpf.Fc);
            Assert.Equal(1, dm.PeqList["Out3"][2].Peq.Type);
            // Pasted bands take the target's channel, 0x13 for Out3, not the source's.
            Assert.Equal(0x13, dm.PeqList["Out3"][2].Channel);
            // The paste marks the project as changed.
            Assert.False(CSysMess.Saved);
        }

        [Fact]
        public void ChannelCopySendsOneFramePerAckAndTheUnitHoldsTheCopy()
        {
            FrmMain main = new FrmMainSingle();
            main.Show();
            DataRow row = NewUnit(main);
            Online(row);
            DevMess dm = row["mess"] as DevMess;
            // Source values on In0 that must show up on In1 after the copy.
            dm.GainList["In0"].Gain.Value = -4f;
            dm.PeqList["In0"][12].Peq.Gain = 7f;
            FrmChannelCopy copy = new FrmChannelCopy { DevRow = row };
            copy.Show();
            // Lets the copy form finish loading before OK is pressed.
            Pump();
            MyBaseButton ok = Field<MyBaseButton>(copy, "btn_Ok");
            ok.PerformClick();
            // OK with no target ticked shows only M0055.
            Assert.Equal(AppCommon.GetText("FrmMessBox", "M0055"), _asked.Last());

            // A target with all its features unticked has nothing to copy.
            MyCheckBox in1 = Find<MyCheckBox>(Field<MyPanel>(copy, "pnl_InTarget"), "In1");
            in1.Checked = true;
            // Unticks every feature node under In1 in the input tree.
            foreach (TreeNode n in Field<TreeView>(copy, "tv_In").Nodes["In1"].Nodes)
                n.Checked = false;
            ok.PerformClick();
            // A second M0055, and OK stays enabled for another try.
            Assert.Equal(new[] { "M0055", "M0055" }.Select(k => AppCommon.GetText("FrmMessBox", k)), _asked);
            Assert.True(ok.Enabled);
            in1.Checked = false;

            in1.Checked = true;
            // With In1 ticked again, the copy starts with more than 30 frames waiting.
            ok.PerformClick();
            // Only the first frame is queued; the rest follow the unit's acks, not another unit's.
            Assert.InRange(Queued(row), 0, 1);
            // _copyQueue holds the frames not yet sent, each released by an ack.
            int left = Field<Queue<DataFrame>>(copy, "_copyQueue").Count;
            Assert.True(left > 30);
            // An ack with another unit's key leaves the waiting frames as they were.
            Call(copy, "ReadForAck", "another unit", 0u);
            Assert.Equal(left, Field<Queue<DataFrame>>(copy, "_copyQueue").Count);
            // Pumps until the copy form closes itself, up to 500 rounds.
            for (int i = 0; i < 500 && copy.Visible; i++)
                Pump();
            Assert.Equal(DialogResult.OK, copy.DialogResult);
            Assert.Equal(-4f, dm.GainList["In1"].Gain.Value);
            // In1's band is its own object, not the In0 instance.
            Assert.NotSame(dm.PeqList["In0"][12].Peq, dm.PeqList["In1"][12].Peq);

            // The unit read back holds the copied gain -4 and band gain 7.
            Assert.Equal(-4f, Read(row, dm.GainList["In1"]).Gain.Value);
            Assert.Equal(7f, Read(row, dm.PeqList["In1"][12]).Peq.Gain);
        }
    }
}

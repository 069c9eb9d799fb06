/*
 * Drives mixer gain, routing, input source, test signal and preset jobs through the main and
 * device windows, while a UnitFixture serial port stands in as the unit at address 5, and then
 * reads the results back from that unit frame by frame. Dialogs opened modally block the test
 * thread, so the constructor's timer answers each new FrmMessBox with Yes, recording its text in
 * _asked, and passes the next visible form of type _modal to _drive. Drive sets those two fields
 * and must run before the call that opens the dialog. Read, Drain and Store pump the message loop
 * until the device queue is empty or the matching acknowledgement has come. An exception inside a
 * driven dialog is kept in _failed and the form disposed, so the blocked call returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    /// 混音增益、路由、输入源和测试信号、设备存档：经主窗口和设备窗口操作，单元替身（DA3024A，地址5）应答
    /// </summary>
    [Collection("Forms")]
    public class JobsRoutingTests : IClassFixture<UnitFixture>, IDisposable
    {
        /// <summary>
        /// Texts of the message boxes answered, in order; tests compare them with the expected
        /// message keys.
        /// </summary>
        private readonly List<string> _asked = new List<string>();
        private readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Form type to hand to _drive next; cleared when found, so each Drive call acts on one
        /// form only.
        /// </summary>
        private Type _modal;
        private Action<Form> _drive;
        /// <summary>
        /// Exception from the last failed drive; Aarhive asserts that it stayed null.
        /// </summary>
        private Exception _failed;

        /// <summary>
        /// 与Program.Main相同的启动数据，打开替身的串口；定时器回答提示框（是）并记下文本，操作打开的模态窗口
        /// </summary>
        public JobsRoutingTests(UnitFixture unit)
        {
            StartData();
            CSysMess.ProjectDt = null;
            CSysMess.Saved = true;
            // The test fails at once if the fixture's port cannot be opened.
            Assert.True(PortHelper.OpenComPort(unit.Port, 115200, 8));
            _answer.Tick += (s, e) =>
            {
                // Only visible boxes without a result are taken, so a box already answered but not
                // yet closed is not recorded twice.
                foreach (FrmMessBox box in Application.OpenForms.OfType<FrmMessBox>().Where(b => b.Visible && b.DialogResult == DialogResult.None).ToList())
                {
                    _asked.Add(Find<MyLable>(box).Text);
                    box.DialogResult = DialogResult.Yes;
                }
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == _modal && x.Visible);
                if (f != null)
                {
                    // Run after this tick, so that ticks go on answering the message boxes it opens.
                    _modal = null;
                    // Clearing _modal before the BeginInvoke keeps later ticks from driving the
                    // same form again.
                    f.BeginInvoke(_drive, f);
                }
            };
        }

        public void Dispose()
        {
            _answer.Dispose();
            CloseForms();
        }

        /// <summary>
        /// 显示主窗口；定时器在测试的线程上启动，它的消息才在这里的消息循环中处理
        /// </summary>
        private FrmMain Show(FrmMain main)
        {
            _answer.Start();
            main.Show();
            return main;
        }

        /// <summary>
        /// 按声明的类型T（不是实际类型）调用私有的事件处理程序(null, EventArgs.Empty)
        /// </summary>
        private static void Call<T>(T o, string method)
        {
            // The method is looked up on the declared type because reflection does not return
            // private methods of a base class from a derived type, as with FrmMainSingle.
            typeof(T).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// 下一个打开的T窗口（模态）由drive操作；drive失败时关掉窗口并记下异常
        /// </summary>
        private void Drive<T>(Action<T> drive) where T : Form
        {
            _drive = f =>
            {
                try
                {
                    drive((T)f);
                }
                catch (Exception e)
                {
                    _failed = e;
                    // Disposing the modal form ends its loop, so the blocked call returns and the
                    // exception can be checked.
                    f.Dispose();
                }
            };
            _modal = typeof(T);
        }

        /// <summary>
        /// 用鼠标点按钮列表中名为name的按钮（之后不处理消息）
        /// </summary>
        private static void Click(MyButtonList list, string name)
        {
            // Index times item width plus spacing, plus 5, lands inside the item: with width 40
            // and spacing 4, index 2 gives x = 93.
            int x = list.Items.FindIndex(i => i.Name == name) * (list.ItemSize.Width + list.ItemSpace) + 5;
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                Invoke(list, m, new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
        }

        /// <summary>
        /// 向导（FrmBiultNet.AddNewDevice）在主窗口中加入一台DA3024A；在线时就是地址5的替身
        /// </summary>
        private static DataRow NewUnit(FrmMain main, bool online)
        {
            // Online units get the fixture's model id; an offline one gets ProId 0. CurDevRow
            // makes the menu commands act on this unit.
            DataRow row = TestHelper.NewUnit(main, inf: new ProDevInf { ProId = online ? 0x01020301u : 0 }, mode: new BaseMode { DevAddr = 5 });
            CSysMess.CurDevRow = row;
            Pump();
            return row;
        }

        /// <summary>
        /// 等设备队列中的帧都发出并应答
        /// </summary>
        private static void Drain(DataRow row)
        {
            Queue<DataFrame> q = DataSend.DevFrameList[row["guid"].ToString()];
            // Idle for a few polls, so that the last acknowledgement has been handled too.
            for (int i = 0, idle = 0; i < 1000 && idle < 4; i++)
            {
                // The idle count resets whenever frames are queued or one is pending; the wait
                // ends after four idle polls in a row, or after 1000 polls without failing.
                idle = q.Count == 0 && DataSend.Pending == null ? idle + 1 : 0;
                Pump(1);
            }
        }

        /// <summary>
        /// 从替身读回参数（或存档名称、存档信息）到一个副本（读不到时失败）
        /// </summary>
        private static T Read<T>(DataRow row, T pro, FrameTypes fun = FrameTypes.FrameRead) where T : ICloneable
        {
            // Reading into a clone keeps the object under test unchanged, so its value and the
            // unit's can be compared separately.
            T copy = (T)pro.Clone();
            DataFrame df = FrameBuild.BuildFrame(row, copy, (ushort)fun);
            Queue<DataFrame> q = DataSend.DevFrameList[df.Key];
            // 99 marks that no acknowledgement has been seen yet; the unit must answer with error
            // 0.
            uint err = 99;
            // Acknowledgements of the frames ahead of it come while it is still queued.
            DataReceive.AckEvents h = (k, e) => { if (k == df.Key && !q.Contains(df)) err = e; };
            DataReceive.RecAckEvents += h;
            q.Enqueue(df);
            for (int i = 0; i < 1000 && err == 99; i++)
                Pump(1);
            // The handler is removed, so it cannot write err after this read has finished.
            DataReceive.RecAckEvents -= h;
            Assert.Equal(0u, err);
            return copy;
        }

        /// <summary>
        /// 当前参数存入替身的存档no，并作为设备存档留在电脑上
        /// </summary>
        private static void Store(DataRow row, int no)
        {
            DevMess dm = row["mess"] as DevMess;
            // The local archive, name and flag are set as the unit's copy will be, so both sides
            // agree on the preset.
            dm.Aarhive[no] = AppCommon.BuildArchive(row);
            dm.ArchiveNames[no] = "P" + no;
            dm.PresetFlag[no] = 1;
            // The name goes out padded to 20 characters; Drain then waits until the save has been
            // acknowledged.
            FrameBuild.BuildFrame(row, new ProPresetSave { PresetNo = (uint)no, PresetName = ("P" + no).PadRight(20).ToCharArray() }, (ushort)FrameTypes.FrameReq, true);
            Drain(row);
        }

        /// <summary>
        /// 菜单“存档”，依次做各步：整数选列表中的存档，字符串点该名的按钮，Action照做（载入中列表不可用时先等它结束）
        /// </summary>
        private void Aarhive(FrmMain main, params object[] steps)
        {
            Drive<FrmAarhive>(f =>
            {
                // A recall's BackgroundWorker reports back through the context current when it starts,
                // which Mono would otherwise replace with its own as the progress form is shown.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new ThreadContext());
                ListView lv = Field<ListView>(f, "lv");
                foreach (object step in steps)
                {
                    // A recall disables the list while it loads; each step waits up to 5000 polls
                    // for it and fails if it never comes back.
                    for (int i = 0; i < 5000 && !lv.Enabled; i++)
                        Pump(1);
                    Assert.True(lv.Enabled);
                    if (step is int)
                        lv.Items[(int)step].Selected = true;
                    else if (step is Action)
                        ((Action)step)();
                    else
                        Field<MyBaseButton>(f, (string)step).PerformClick();
                }
                // Automatic installation of the context is switched back on for later forms.
                WindowsFormsSynchronizationContext.AutoInstall = true;
            });
            // The handler blocks until the driven dialog closes; _failed is checked after that.
            Call(main, "mi_Aarhive_Click");
            Pump();
            Assert.Null(_failed);
        }

        [Fact]
        public void CrosspointLightOpensItsMixGainAndTheUnitTakesTheGain()
        {
            FrmMain main = Show(new FrmMain());
            DataRow row = NewUnit(main, true);
            FrmDevMode dev = main.MdiChildren.OfType<FrmDevMode>().Single();
            Drive<FrmMixGain>(f =>
            {
                // Clicking the In1-Out1 light opens the gain dialog for that crosspoint, named by
                // its displayed channel names.
                Assert.Equal("Input B-Output 2", Find<MyNiceTextBar>(f).Text);
                TypeIn(Find<MyNiceTextBar>(f), "-12");
                // The timer sends the drag's value.
                Pump(40);
                f.Close();
            });
            // The click blocks until the driven dialog closes; both the model and the unit must
            // then hold -12.
            Find<MyLightButton>(dev, "In1-Out1").PerformClick();

            ProMixer mix = (row["mess"] as DevMess).MixerList["In1-Out1"];
            Assert.Equal(-12f, mix.Mixer.Gain);
            Assert.Equal(-12f, Read(row, mix).Mixer.Gain);
        }

        [Fact]
        public void RoutingOkSendsTheChangedMutesAndKeepsGangingAndLabels()
        {
            FrmMain main = Show(new FrmMain());
            DataRow row = NewUnit(main, true);
            DevMess dm = row["mess"] as DevMess;
            Drive<FrmRoute>(f =>
            {
                MyButtonList route = Find<RoutingControl>(f, "Out0").ButtonList;
                // Clicking In1 and then In0 on Out0 unmutes In1-Out0 and mutes In0-Out0, as the
                // asserts after OK show.
                Click(route, "In1");
                Click(route, "In0");
                // Ganging Out1 with Out0 is expected to appear in outgains as the group
                // "Out0,Out1,".
                Click(Find<MyButtonList>(Field<MyPanel>(f, "pnl_Out"), "Out0"), "Out1");
                Find<MyTextBox>(f, "In0").Text = "Mic";
                Field<MyTextBox>(f, "txt_DevName").Text = "Stage";
                Field<MyBaseButton>(f, "btn_Ok").PerformClick();
            });
            Call(main, "mi_Route_Click");

            Assert.Equal(new object[] { (byte)1, (byte)0 }, new object[] { dm.MixerList["In0-Out0"].Mixer.Mute, dm.MixerList["In1-Out0"].Mixer.Mute });
            Assert.Equal("Out0,Out1,;;Out2,;Out3,", row["outgains"]);
            Assert.Equal("Mic", dm.InputNames["In0"]);
            Assert.Equal("<1> Stage", main.tv.Nodes[row["guid"].ToString()].Text);
            // The window is drawn again with the new routes.
            FrmDevMode dev = main.MdiChildren.OfType<FrmDevMode>().Single();
            Pump();
            // After redrawing, the window has a light for the newly routed crosspoint and none for
            // the muted one.
            Assert.NotNull(Find<MyLightButton>(dev, "In1-Out0"));
            Assert.Null(Find<MyLightButton>(dev, "In0-Out0"));
            Assert.Equal(1, Read(row, dm.MixerList["In0-Out0"]).Mixer.Mute);
            Assert.Equal(0, Read(row, dm.MixerList["In1-Out0"]).Mixer.Mute);
        }

        [Fact]
        public void RoutingOkOfflineChangesTheMutesWithoutFramesAndCloseDropsThem()
        {
            FrmMain main = Show(new FrmMain());
            DataRow row = NewUnit(main, false);
            DevMess dm = row["mess"] as DevMess;
            Queue<DataFrame> q = DataSend.GetQueue(row["guid"].ToString());
            // Close runs first and must leave the mute and route list unchanged; OK then applies
            // them. Offline, neither may queue a frame.
            foreach (string button in new[] { "btn_Close", "btn_Ok" })
            {
                FrmRoute f = new FrmRoute(row);
                f.Show();
                Pump();
                Click(Find<RoutingControl>(f, "Out2").ButtonList, "In1");
                Field<MyBaseButton>(f, button).PerformClick();
                Assert.Equal(button == "btn_Ok" ? 0 : 1, dm.MixerList["In1-Out2"].Mixer.Mute);
                Assert.Equal(button == "btn_Ok", ((List<string>)row["routelist"]).Contains("In1-Out2"));
            }
            Assert.Empty(q);
        }

        [Fact]
        public void InputSourceAndTestSignalsGoToTheUnit()
        {
            FrmMain main = Show(new FrmMain());
            DataRow row = NewUnit(main, true);
            DevMess dm = row["mess"] as DevMess;
            Drive<FrmInputMode>(f =>
            {
                InputSource ips = Find<InputSource>(f, "In0-In1");
                Assert.Equal(new[] { "Input A", "Input B" }, ips.InputList);
                Call(ips, "txt_IconClick");
                MyContextMenuStrip menu = Field<MyContextMenuStrip>(ips, "Cmenu");
                // Menu item "1" selects input mode 1 for the In0-In1 pair.
                menu.Items["1"].PerformClick();
                menu.Close();
                MySineNoise sine = Find<MySineNoise>(f, "SINE_WAVE");
                Find<MyBaseButton>(sine, "btn_Power").PerformClick();
                TypeIn(sine, "2000");
                // Pumping gives the controls' timers time to send the typed values before the
                // dialog closes.
                Pump(40);
                MyNoiseControl pink = Find<MyNoiseControl>(f, "PINK_NOISE");
                Find<MyBaseButton>(pink, "btn_Power").PerformClick();
                TypeIn(Find<MyNoiseControl>(f, "WHITE_NOISE"), "-20");
                Pump(40);
                f.Close();
            });
            main.MdiChildren.OfType<FrmDevMode>().Single().CMenu.Items["cm_InputMode"].PerformClick();

            // Each value is read back from the unit itself rather than trusted from the model.
            Assert.Equal(1u, Read(row, dm.InputModeList["In0-In1"]).InputMode.Mode);
            SineWave sw = Read(row, dm.DevSineWave).SineWave;
            Assert.Equal(new object[] { (byte)1, 2000u }, new object[] { sw.OnOff, sw.Freq });
            Assert.Equal(1, Read(row, dm.DevPinkNoise).PinkNoise.OnOff);
            Assert.Equal(-20f, Read(row, dm.DevWhiteNoise).WhiteNoise.Gain);
            Assert.Equal(2000u, dm.DevSineWave.SineWave.Freq);
        }

        [Fact]
        public void StoreChecksTheNameAndTheUnitKeepsThePresetAndName()
        {
            FrmMain main = Show(new FrmMain());
            DataRow row = NewUnit(main, true);
            DevMess dm = row["mess"] as DevMess;
            FrmAarhivea f = new FrmAarhivea { ArcIndex = 5, ArcName = "" };
            f.Show();
            MyTextBox name = Field<MyTextBox>(f, "txt_name");
            MyBaseButton ok = Field<MyBaseButton>(f, "btn_Ok");
            // Empty, Chinese, and the name of slot 1.
            foreach (string s in new[] { " ", "现场", "Default" })
            {
                name.Text = s;
                ok.PerformClick();
            }
            Assert.Equal(new[] { "M0005", "M0037", "M0058" }.Select(m => AppCommon.GetText("FrmMessBox", m)), _asked);
            Assert.Equal(0, dm.PresetFlag[5]);

            name.Text = "Live";
            ok.PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(new object[] { (byte)1, "Live" }, new object[] { dm.PresetFlag[5], dm.ArchiveNames[5] });
            Assert.NotNull(dm.Aarhive[5]);
            Drain(row);
            // The local name is cleared, so the name read back from the unit must restore "Live".
            dm.ArchiveNames[5] = "";
            Read(row, new ProPresetSave { PresetNo = 5, PresetName = new char[20] }, FrameTypes.FrameName);
            Assert.Equal("Live", dm.ArchiveNames[5]);
        }

        [Fact]
        public void PersonalRecallWritesThePresetIntoTheUnitAndLoadsIt()
        {
            FrmMain main = Show(new FrmMainSingle());
            DataRow row = NewUnit(main, true);
            DevMess dm = row["mess"] as DevMess;
            ProMixer mix = dm.MixerList["In0-Out0"];
            // Preset 3 holds gain -12 with In1-Out0 unmuted; the live state is then set to 0 and
            // muted and sent to the unit, so the recall has to bring both back.
            mix.Mixer.Gain = -12;
            dm.MixerList["In1-Out0"].Mixer.Mute = 0;
            Store(row, 3);
            mix.Mixer.Gain = 0;
            dm.MixerList["In1-Out0"].Mixer.Mute = 1;
            FrameBuild.BuildFrame(row, mix);
            Drain(row);

            Aarhive(main, 3, "btn_Recall");
            Assert.Equal(new object[] { -12f, 3u }, new object[] { mix.Mixer.Gain, dm.CurrentPreset });
            Assert.Equal(-12f, Read(row, mix).Mixer.Gain);
            Assert.Contains("In1-Out0", (List<string>)row["routelist"]);
            Assert.NotNull(Find<MyLightButton>(main.MdiChildren.Single(), "In1-Out0"));
        }

        [Fact]
        public void OfflineRecallChangesOnlyTheModelAndNetworkRecallLoadsTheUnitsPreset()
        {
            FrmMain main = Show(new FrmMain());
            DataRow row = NewUnit(main, true);
            DevMess dm = row["mess"] as DevMess;
            ProMixer mix = dm.MixerList["In0-Out1"];
            mix.Mixer.Gain = -9;
            mix.Mixer.Mute = 0;
            FrameBuild.BuildFrame(row, mix);
            Store(row, 4);
            // Both rounds first reset the mixer on the model and on the unit. The model always
            // takes the preset; the unit's gain shows whether a recall frame reached it.
            foreach (bool online in new[] { false, true })
            {
                mix.Mixer.Gain = 0;
                mix.Mixer.Mute = 1;
                FrameBuild.BuildFrame(row, mix);
                Drain(row);
                dm.Online = online;
                Aarhive(main, 4, "btn_Recall");
                // Online is set back at once, so later steps act on the unit again.
                dm.Online = true;
                Assert.Equal(new object[] { -9f, (byte)0 }, new object[] { mix.Mixer.Gain, mix.Mixer.Mute });
                Assert.NotNull(Find<MyLightButton>(main.MdiChildren.Single(), "In0-Out1"));
                // Offline the unit keeps its gain; online it loads its own copy of the preset.
                Assert.Equal(online ? -9f : 0f, Read(row, mix).Mixer.Gain);
            }

            // In one dialog, a delete's ack does not end a later recall: one that the silent unit never
            // acknowledges, or of a preset that the unit lacks (error 4), fails and changes nothing.
            dm.PresetFlag[7] = 1;
            dm.Aarhive[7] = AppCommon.BuildArchive(row);
            mix.Mixer.Gain = 0;
            // Address 9 leaves the unit silent, so the recall of 7 gets no answer; answers moves
            // back to 5 for the retry, which the unit refuses.
            Action silent = () => { Drain(row); dm.BaseMode.DevAddr = 9; };
            Action answers = () => dm.BaseMode.DevAddr = 5;
            Aarhive(main, 4, "btn_Delete", silent, 7, "btn_Recall", answers, "btn_Recall", "btn_Close");
            // After both failed recalls the mixer gain is still 0.
            Assert.Equal(new object[] { 1u, 0f }, new object[] { dm.CurrentPreset, mix.Mixer.Gain });
            string failed = AppCommon.GetText("FrmMessBox", "M0027");
            Assert.Equal(new[] { failed, failed + CSysMess.Err[4] }, _asked.Where(t => t.StartsWith(failed)));
        }

        [Fact]
        public void BootDeleteAndClearReachTheUnit()
        {
            FrmMain main = Show(new FrmMain());
            DataRow row = NewUnit(main, true);
            DevMess dm = row["mess"] as DevMess;
            Store(row, 2);
            Store(row, 6);
            Store(row, 31);
            Aarhive(main, 2, "btn_Boot");
            Assert.Equal(2u, dm.BootPreset);
            dm.BootPreset = 0;
            // With the local boot preset zeroed, only the unit's info answer can bring back 2.
            Read(row, new ProPresetInfoGet(), FrameTypes.FrameInfo);
            Assert.Equal(2u, dm.BootPreset);

            // Deleting the boot preset asks twice and falls back to boot 0.
            Aarhive(main, 2, "btn_Delete", "btn_Close");
            Assert.Equal(new object[] { 0u, (byte)0 }, new object[] { dm.BootPreset, dm.PresetFlag[2] });
            Aarhive(main, 0, "btn_Clear", "btn_Close");
            // Deleting the boot preset and clearing together raise these five questions and notes,
            // all answered Yes.
            Assert.Equal(new[] { "M0034", "M0032", "M0033", "M0035", "M0036" }.Select(m => AppCommon.GetText("FrmMessBox", m)), _asked);
            Assert.Equal(0, dm.PresetFlag[6]);
            // Slot 6 is flagged locally again, so the info read must overwrite it with the unit's
            // 0.
            dm.PresetFlag[6] = 1;
            Read(row, new ProPresetInfoGet(), FrameTypes.FrameInfo);
            // Of the first seven slots, only slot 1 is still flagged on the unit; the clear also
            // removed slot 31.
            Assert.Equal(new byte[] { 0, 1, 0, 0, 0, 0, 0 }, dm.PresetFlag.Take(7));
            Assert.Equal(0, dm.PresetFlag[31]);
        }
    }
}

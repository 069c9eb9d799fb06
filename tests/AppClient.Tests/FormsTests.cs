/*
 * Opens the application's real forms on a unit of the project and checks them end to end. FrmMain
 * is shown and NewUnit gives a unit row, and the forms work on that row's DevMess. Frames go into
 * DataSend's per-unit list, which NextFrame polls while Pump runs. The forms share global CSysMess
 * state and the send queue, so the class runs in a non-parallel collection and every test disposes
 * the main window in finally. Exceptions on the UI thread and message boxes that pop up are
 * collected and fail the first test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestHelper;

namespace AppClient.Tests
{
    /// <summary>
    /// 窗体用全局的CSysMess和发送队列，所以不与其他测试并行
    /// </summary>
    [CollectionDefinition("Forms", DisableParallelization = true)]
    public class FormsCollection
    {
    }

    /// <summary>
    /// Joins the Forms collection declared above, so these tests never run alongside its other
    /// members.
    /// </summary>
    [Collection("Forms")]
    public class FormsTests
    {
        /// <summary>
        /// 与Program.Main相同的启动数据：机型表、英文文本、数据库
        /// </summary>
        public FormsTests()
        {
            // xUnit creates a new instance for each test, so every test starts from this data and
            // language.
            StartData();
            CSysMess.SysLang = "L003";
            CSysMess.Ver = "V2.02";
            CSysMess.VerDate = "2015-10-12";
        }

        /// <summary>
        /// 画出控件和它所有可见的子控件
        /// </summary>
        private static void Paint(Control c)
        {
            // Hidden or zero-sized controls are skipped with their children, since a Bitmap cannot
            // have a zero width or height.
            if (!c.Visible || c.Width <= 0 || c.Height <= 0)
                return;
            // DrawToBitmap runs the control's painting code; the bitmap is thrown away, and only
            // exceptions matter.
            using (Bitmap b = new Bitmap(c.Width, c.Height))
                c.DrawToBitmap(b, new Rectangle(Point.Empty, c.Size));
            foreach (Control child in c.Controls)
                Paint(child);
        }

        /// <summary>
        /// 等（定时器）把设备的第count帧放入发送队列，返回该帧
        /// </summary>
        private static DataFrame NextFrame(DataRow row, int count)
        {
            // Calls Pump up to 100 times while fewer than count frames are queued, so the assert
            // fails rather than looping forever.
            for (int i = 0; i < 100 && Queued(row) < count; i++)
                Pump();
            Assert.Equal(count, Queued(row));
            // The frame returned is the newest in this unit's send list, which is keyed by its
            // guid.
            return DataSend.DevFrameList[row["guid"].ToString()].Last();
        }

        [Fact]
        public void EveryFormOpensAndPaintsWithAWizardUnit()
        {
            List<Exception> errors = new List<Exception>();
            // Exceptions thrown in UI event handlers go to ThreadException instead of the test, so
            // they are gathered and checked at the end.
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += onError;
            // A tip shown while a form loads would block the test: it is closed and counted.
            System.Windows.Forms.Timer tips = new System.Windows.Forms.Timer { Interval = 100 };
            tips.Tick += (s, e) =>
            {
                foreach (FrmMessBox box in Application.OpenForms.OfType<FrmMessBox>().ToList())
                {
                    // The tip's text is logged as an error, so the test fails and names the
                    // message.
                    errors.Add(new Exception("tip: " + Find<MyLable>(box).Text));
                    box.Close();
                }
            };
            tips.Start();
            FrmMain main = new FrmMain();
            try
            {
                main.Show();
                DataRow r = NewUnit(main);
                List<string> ins = (List<string>)r["inputlist"], outs = (List<string>)r["outputlist"], routes = (List<string>)r["routelist"];
                // The audio window opens on channel In0 at its IGain page, with the unit's own
                // input, output and route lists.
                FrmAudioCtl audio = new FrmAudioCtl { DevRow = r, Channel = "In0", InputList = ins, OutputList = outs, RouteList = routes, OpenName = "IGain" };
                MyContextMenuStrip menu = new MyContextMenuStrip();
                menu.Items.Add(new ToolStripMenuItem { Name = "cm_Test", Text = "Test" });
                Form[] forms =
                {
                    main, audio, new FrmAarhive(), new FrmAarhivea { ArcIndex = 2, ArcName = "Two" }, new FrmAbout(),
                    new FrmBiultNet(), new FrmChannelCopy { DevRow = r }, new FrmDevName { DevRow = r },
                    new FrmEqPreset { DevRow = r, Channel = "Out1" },
                    new FrmEqPreseta { DevRow = r, Channel = "Out1", PresetIndex = 0, PresetName = "Flat" },
                    new FrmInputMode { DevRow = r }, new FrmLanguageSetb("FrmMessBox"), new FrmLogin(),
                    new FrmMixGain(r, "In0-Out0"), new FrmNetGroupa(), new FrmPortSelect(), new FrmPortSelecta(),
                    new FrmProcess(), new FrmRoute(r), new FrmRoutea { DevRow = r }, new FrmSelectUnit(), new FrmSend(),
                    new FrmSingle { OpenForm = new FrmDelay(r) }, new FrmSysColor(),
                    new FrmLanguageSet(main) { FormContextMenu = menu }, new FrmModIndex(), new FrmParam()
                };
                // Each form is shown, messages are pumped and then it is painted, so both load and
                // paint code run.
                foreach (Form f in forms)
                {
                    f.Show();
                    Pump();
                    Paint(f);
                }
                // Every page of the audio window: gains, delay, gate, limiter, PEQ and X-Over.
                MyButtonList tabs = Find<MyButtonList>(audio, "btn_List");
                // Clicking each tab by name loads its page, which is then painted.
                foreach (ButtonItem tab in tabs.Items.ToList())
                {
                    Click(tabs, tab.Name);
                    Paint(audio);
                }
                // The unit has exactly one MDI child, its FrmDevMode window, and the first tree
                // node is named by its guid.
                Assert.IsType<FrmDevMode>(main.MdiChildren.Single());
                Assert.Equal(r["guid"], main.tv.Nodes[0].Name);
                // Exactly one form is nested in the PEQ list page's child controls, and it is a
                // FrmOutEq.
                Assert.IsType<FrmOutEq>(Find<FrmPeqList>(audio).Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Form>()).Single());
                // Nothing to save, so closing the main window asks nothing.
                CSysMess.Saved = true;
                // Forms are closed in reverse order, so the main window closes last.
                foreach (Form f in Enumerable.Reverse(forms))
                    f.Close();
            }
            finally
            {
                // Cleanup runs even on failure, so the timer and the handler stop before the next
                // test.
                tips.Dispose();
                Application.ThreadException -= onError;
                main.Dispose();
            }
            Assert.Empty(errors);
        }

        [Fact]
        public void GainPageSendsTheLevelAndMuteOfAChannelWithinTheTableRange()
        {
            FrmMain main = new FrmMain();
            try
            {
                main.Show();
                DataRow r = NewUnit(main);
                DevMess dm = (DevMess)r["mess"];
                // This is the count of frames already queued for the unit; each action below must
                // add exactly one more.
                int sent = Queued(r);
                FrmAudioCtl audio = new FrmAudioCtl
                {
                    DevRow = r, Channel = "Out1", OpenName = "OGain",
                    InputList = (List<string>)r["inputlist"], OutputList = (List<string>)r["outputlist"], RouteList = (List<string>)r["routelist"]
                };
                audio.Show();
                Pump();
                // The gain page holds four level bars; Out2 is the one edited here.
                MyNiceTextBar bar = Find<MyNiceTextBar>(audio, "Out2");
                Assert.Equal(4, Find<FrmGain>(audio).Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<MyNiceTextBar>()).Count());
                CSysMess.Saved = true;

                // A typed value is kept and sent as the one-decimal box shows it.
                TypeIn(bar, "-6.55");
                // Typing -6.55 queues one frame, and the edit clears CSysMess.Saved. The frame
                // holds the float gain in bytes 0–3 and the mute flag in byte 4.
                DataFrame df = NextFrame(r, sent + 1);
                Assert.False(CSysMess.Saved);
                // -6.55 becomes -6.6 alike in the frame, in the unit's GainList and in the
                // one-decimal text box.
                Assert.Equal(new object[] { (byte)AudioModule.GAIN, (byte)0x12, (ushort)5, -6.6f, (byte)0, -6.6f, "-6.6" },
                    new object[] { df.Module, df.Channel, df.Fun, BitConverter.ToSingle(df.Data, 0), df.Data[4], dm.GainList["Out2"].Gain.Value, Find<TextBox>(bar).Text });
                // The defaults table allows -60 to 12 dB.
                TypeIn(bar, "30");
                // 30 is clamped to 12 before it is sent and stored.
                Assert.Equal(12f, BitConverter.ToSingle(NextFrame(r, sent + 2).Data, 0));
                Assert.Equal(12f, dm.GainList["Out2"].Gain.Value);

                // The mute click re-sends the stored 12 dB with mute byte 1 and records Mute = 1
                // in the model.
                Find<MyBaseButton>(bar, "btn_Mute").PerformClick();
                df = NextFrame(r, sent + 3);
                Assert.Equal(new object[] { 12f, (byte)1 }, new object[] { BitConverter.ToSingle(df.Data, 0), df.Data[4] });
                Assert.Equal(1, dm.GainList["Out2"].Gain.Mute);
                audio.Close();
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PeqPageSwitchesTheUnitsCachedEqualizerToTheChosenChannel()
        {
            FrmMain main = new FrmMain();
            try
            {
                main.Show();
                DataRow r = NewUnit(main);
                DevMess dm = (DevMess)r["mess"];
                // This is set before the window opens, so 1234 can only reach the page from the
                // unit's model once In1 is chosen.
                dm.PeqList["In1"][0].Peq.Fc = 1234;
                FrmAudioCtl audio = new FrmAudioCtl
                {
                    DevRow = r, Channel = "In0", OpenName = "IPEQ",
                    InputList = (List<string>)r["inputlist"], OutputList = (List<string>)r["outputlist"], RouteList = (List<string>)r["routelist"]
                };
                audio.Show();
                Pump();
                // The input equalizer is kept in AppCommon.OpenForm under the unit's guid plus
                // _InPeq and sits two parents inside the PEQ page.
                FrmInEq eq = (FrmInEq)AppCommon.OpenForm[r["guid"] + "_InPeq"];
                FrmPeqList page = Find<FrmPeqList>(audio);
                Assert.Same(page, eq.Parent.Parent);
                Assert.Equal("In0", eq.Channel);

                // Choosing In1 rebinds the same cached form instead of creating a new one.
                Click((MyButtonList)page.Controls["btn_List"], "In1");
                Assert.Same(eq, AppCommon.OpenForm[r["guid"] + "_InPeq"]);
                Assert.Equal("In1", eq.Channel);
                Assert.Equal(1234f, Find<EqControl>(eq, "eqc_1").FreqValue);
                audio.Close();

                // Closing the window leaves the cached page and equaliser to the next one.
                audio = Audio(r, "In1", "IPEQ");
                Assert.Same(page, Find<FrmPeqList>(audio));
                Assert.Same(eq, AppCommon.OpenForm[r["guid"] + "_InPeq"]);
                Assert.True(eq.Visible);
                audio.Close();
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}

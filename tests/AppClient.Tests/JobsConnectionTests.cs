/*
 * Runs start-up, port choice, the add-unit wizard, sending and connecting against the unit whose
 * serial port UnitFixture gives. A 50 ms timer answers every open modal dialog. Message boxes get
 * _reply's answer and their text is logged in _asked, and other modal windows are passed to
 * _modal, so tests set these two before acting. WaitFor pumps messages until a condition holds.
 * ScannedUnit takes the wizard through a scan and returns the added row, and Ack sends one frame
 * and waits for the unit's error code. Tests share global settings and the settings file, which
 * Dispose deletes, and run in the non-parallel Forms collection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AppControl;
using AppHelper;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestHelper;

namespace AppClient.Tests
{
    /// <summary>
    /// 启动、串口、添加设备向导、发送设置和连接，用替身设备（DA3024A）
    /// </summary>
    [Collection("Forms")]
    public class JobsConnectionTests : IClassFixture<UnitFixture>, IDisposable
    {
        /// <summary>
        /// The settings file sits beside the executable; tests may write it, and Dispose deletes
        /// it.
        /// </summary>
        private static readonly string SetFile = Application.StartupPath + @"\SystemSet.dat";
        private readonly UnitFixture _unit;
        /// <summary>
        /// Holds the text of each message box the timer answered, in order.
        /// </summary>
        private readonly List<string> _asked = new List<string>();
        /// <summary>
        /// Every 50 ms this timer handles the modal windows still open without a result.
        /// </summary>
        private readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// 提示框按文本的回答
        /// </summary>
        private Func<string, DialogResult> _reply = t => DialogResult.Yes;
        /// <summary>
        /// 模态窗口（向导、发送）出现时的操作
        /// </summary>
        private Action<Form> _modal = f => { };

        /// <summary>
        /// 与Program.Main相同的启动数据，串口为替身设备的串口；提示框和模态窗口由定时器回答
        /// </summary>
        public JobsConnectionTests(UnitFixture unit)
        {
            _unit = unit;
            StartData(new SystemSet { SysLang = "L003", BaudRate = 115200, AutoScanDevice = true, Port = "" });
            CSysMess.Port = unit.Port;
            CSysMess.BaudRate = 115200;
            CSysMess.ProjectDt = null;
            CSysMess.Saved = true;
            _answer.Tick += (s, e) =>
            {
                // Only modal forms whose DialogResult is still None are handled, so each box is
                // answered once; setting DialogResult ends its ShowDialog.
                foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                {
                    if (f is FrmMessBox)
                    {
                        _asked.Add(Find<MyLable>(f).Text);
                        f.DialogResult = _reply(_asked.Last());
                    }
                    else
                        _modal(f);
                }
            };
            _answer.Start();
        }

        public void Dispose()
        {
            _answer.Dispose();
            CSysMess.IsAddNew = false;
            CloseForms();
            File.Delete(SetFile);
        }

        /// <summary>
        /// Looks up a message text under FrmMessBox, the form the timer reads _asked from, so the
        /// tests can compare by key.
        /// </summary>
        private static string Text(string key)
        {
            return AppCommon.GetText("FrmMessBox", key);
        }

        /// <summary>
        /// 处理消息，直到done成立（最多timeout毫秒）
        /// </summary>
        private static void WaitFor(Func<bool> done, int timeout = 10000)
        {
            // Pumps messages every 10 ms until done holds or timeout ms pass, then asserts done. A
            // condition already true returns at once without pumping.
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        private static void Click(Form f, string button)
        {
            // The button is read from the form's field of that name and clicked through
            // PerformClick.
            Field<MyBaseButton>(f, button).PerformClick();
            WaitFor(() => true);
        }

        private static Form Page(FrmBiultNet wizard)
        {
            // The wizard's current page is held in its curfrm field.
            return Field<Form>(wizard, "curfrm");
        }

        /// <summary>
        /// 发送一帧，返回设备应答的错误码
        /// </summary>
        private static uint Ack(DataRow row, object obj, FrameTypes fun)
        {
            BlockingCollection<uint> acks = new BlockingCollection<uint>();
            // Only acks for this row's guid are taken. The BlockingCollection lets the handler add
            // from whichever thread raises the event while the test blocks in TryTake.
            DataReceive.AckEvents h = (k, err) => { if (k == row["guid"].ToString()) acks.Add(err); };
            DataReceive.RecAckEvents += h;
            try
            {
                // After the frame is built, the call waits up to 5 s for the code; the tests
                // expect 0.
                FrameBuild.BuildFrame(row, obj, (ushort)fun, true);
                Assert.True(acks.TryTake(out uint err, 5000));
                return err;
            }
            finally
            {
                // Unsubscribes even after a timeout, so no handler outlives the call.
                DataReceive.RecAckEvents -= h;
            }
        }

        /// <summary>
        /// 主窗口中开向导（没有串口时先选替身设备的串口）：搜索到替身设备，名称页由names填写，确认新地址后不再添加；返回设备行
        /// </summary>
        private DataRow ScannedUnit(FrmMain main, Action<FrmDevName> names = null)
        {
            // ThreadContext becomes the synchronization context with AutoInstall off, so creating
            // the wizard's controls does not replace it with a WindowsFormsSynchronizationContext.
            // Both settings are restored in finally.
            SynchronizationContext old = SynchronizationContext.Current;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ThreadContext());
            try
            {
                FrmBiultNet wizard = new FrmBiultNet();
                wizard.Show();
                // The port page opens first only in some cases; when it does, the fixture's port
                // is typed in before Next.
                if (Page(wizard) is FrmPortSelecta ports)
                {
                    Field<MyComboBox>(ports, "cob_Port").Text = _unit.Port;
                    Click(wizard, "btn_Next");
                }
                // Next stays disabled until the scan has ended.
                WaitFor(() => Field<MyBaseButton>(wizard, "btn_Next").Enabled);
                // The scan ticks the stand-in's model and locks the others.
                Assert.True(Field<MyRadioButton>(Page(wizard), "DA3024A").Checked);
                Assert.False(Field<MyRadioButton>(Page(wizard), "DA3088").Enabled);
                Click(wizard, "btn_Next");
                names?.Invoke((FrmDevName)Page(wizard));
                // From here on M0048 is answered No and every other message Yes.
                _reply = t => t == Text("M0048") ? DialogResult.No : DialogResult.Yes;
                Click(wizard, "btn_Next");
                // Finished once the wizard is disposed and its background worker has stopped.
                WaitFor(() => wizard.IsDisposed && !Field<BackgroundWorker>(wizard, "bworker").IsBusy);
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(old);
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
            // The unit just added is the last project row.
            return CSysMess.ProjectDt.Rows.Cast<DataRow>().Last();
        }

        [Fact]
        public void FirstStartSavesTheDefaultsAndAsksForTheEditionThenOpensTheSavedOne()
        {
            File.Delete(SetFile);
            // With no settings file, InitiSystemSet writes the defaults, which are read back
            // below.
            AppCommon.InitiSystemSet();
            SystemSet ss = (SystemSet)ObjHelper.DeserializeObject(File.ReadAllBytes(SetFile));
            Assert.Equal(new object[] { true, 115200, "", 12, 0, "L003", 0 },
                new object[] { ss.AutoScanDevice, ss.BaudRate, ss.Port, ss.PersonalColor, ss.NetWorkColor, ss.SysLang, ss.Edition });
            // Edition 0 opens the login form.
            using (Form f = Program.MainForm())
                Assert.IsType<FrmLogin>(f);

            CSysMess.SystemSet.Edition = 1;
            CSysMess.SystemSet.Port = _unit.Port;
            Assert.True(CCommon.SaveSystemSet());
            // Clearing the in-memory settings and port makes InitiSystemSet load them from the
            // file just saved.
            CSysMess.SystemSet = null;
            CSysMess.Port = null;
            AppCommon.InitiSystemSet();
            Assert.Equal(_unit.Port, CSysMess.Port);
            using (Form f = Program.MainForm())
            {
                Assert.IsType<FrmMainSingle>(f);
                f.Show();
                Pump();
                Assert.Equal(0, CSysMess.ProMode);
                Assert.False(((FrmMain)f).tv.Visible);
            }
            CSysMess.SystemSet.Edition = 2;
            using (Form f = Program.MainForm())
            {
                // Edition 2 gives a plain FrmMain in mode 1, whereas edition 1 gave the
                // FrmMainSingle subclass in mode 0 with the tree hidden.
                Assert.Equal(typeof(FrmMain), f.GetType());
                f.Show();
                Pump();
                Assert.Equal(1, CSysMess.ProMode);
            }
        }

        [Fact]
        public void PortDialogOpensTheChosenPortAndSavesItOnlyThen()
        {
            File.Delete(SetFile);
            // The port is closed first, so only the dialog can open it again.
            PortHelper.CloseComPort();
            FrmPortSelect f = new FrmPortSelect();
            f.Show();
            WaitFor(() => true);
            MyComboBox port = Field<MyComboBox>(f, "cob_Port");
            Assert.Contains(_unit.Port, port.Items);

            // A port gone since the list was made.
            port.Text = _unit.Port + "x";
            Click(f, "btn_Ok");
            // The unknown name gets one message, and nothing is stored or written: the dialog
            // stays open.
            Assert.Equal(new[] { Text("M0004") }, _asked);
            Assert.Equal("", CSysMess.SystemSet.Port);
            Assert.False(File.Exists(SetFile));
            Assert.True(f.Visible);

            port.Text = _unit.Port;
            Click(f, "btn_Ok");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.True(PortHelper.ComPort.IsOpen);
            Assert.Equal(_unit.Port, PortHelper.ComPort.PortName);
            Assert.Equal(_unit.Port, ((SystemSet)ObjHelper.DeserializeObject(File.ReadAllBytes(SetFile))).Port);
        }

        [Fact]
        public void WizardAddsTheScannedUnitWhichTakesItsNewAddress()
        {
            FrmMain main = new FrmMain();
            main.Show();
            // An empty port makes the wizard start on the port page.
            CSysMess.Port = "";
            DataRow row = ScannedUnit(main, names =>
            {
                Find<MyTextBox>(names, "txt_DevName").Text = "Stage";
                Find<MyTextBox>(names, "In0").Text = "Mic";
            });
            DevMess dm = row["mess"] as DevMess;
            // The wizard asked M0042 and then M0048, nothing else, and choosing the port also
            // stored it in the settings.
            Assert.Equal(new[] { Text("M0042"), Text("M0048") }, _asked);
            Assert.Equal(_unit.Port, CSysMess.SystemSet.Port);
            Assert.True(dm.Online);
            Assert.Equal(0x01020301u, dm.DevInf.ProId);
            Assert.Equal(dm.DevInf.CpuId.ToString(), row["cpuid"]);
            // Unchanged means the new row's changes were accepted once the wizard finished.
            Assert.Equal(DataRowState.Unchanged, row.RowState);
            ushort addr = (ushort)row["addr"];
            // The row's address, the base mode and the device info all agree.
            Assert.Equal(new[] { addr, addr }, new[] { dm.BaseMode.DevAddr, dm.DevInf.DevAddr });
            Assert.Equal("<1> Stage", main.tv.Nodes[row["guid"].ToString()].Text);
            // The unit's window shows the names given in the wizard.
            FrmDevMode dev = main.MdiChildren.OfType<FrmDevMode>().Single();
            Assert.Equal("Mic", Find<InputModel>(dev, "In0").InText);
            // The unit answers at its new address.
            Assert.Equal(0u, Ack(row, dm.GainList["In0"], FrameTypes.FrameProg));
        }

        [Fact]
        public void SilentBusLeavesTheModelToTheUserAndBackTakesTheUnitAway()
        {
            // With auto scan off and no unit in the project, Finish asks M0044 and keeps the
            // wizard open.
            CSysMess.SystemSet.AutoScanDevice = false;
            FrmMain main = new FrmMain();
            main.Show();
            FrmBiultNet wizard = new FrmBiultNet();
            wizard.Show();
            WaitFor(() => true);
            Click(wizard, "btn_Finish");
            Assert.Equal(new[] { Text("M0044") }, _asked);
            Assert.True(wizard.Visible);

            FrmSelectUnit page = (FrmSelectUnit)Page(wizard);
            // Locked to one model as after a reply; ten silent seconds end the scan with 51.
            page.SelectDevId = 0x01020301;
            Call(page, "bworker_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(51, null, false));
            Assert.Equal(Text("M0040"), _asked.Last());
            MyRadioButton da3088 = Field<MyRadioButton>(page, "DA3088");
            // After the scan ends, other models are enabled again for the user to pick.
            Assert.True(da3088.Enabled);
            da3088.Checked = true;
            Click(wizard, "btn_Next");
            DataRow row = CSysMess.ProjectDt.Rows[0];
            // An offline unit of the picked model is added with cpuid 0, along with its device
            // window.
            Assert.Equal(new object[] { "DA3088", "0", false }, new object[] { row["unit"], row["cpuid"], (row["mess"] as DevMess).Online });
            Assert.Single(main.MdiChildren);

            // Back removes the row, its tree node and its window, and returns to model selection.
            Click(wizard, "btn_Back");
            Assert.Equal(0, CSysMess.ProjectDt.Rows.Count);
            Assert.Empty(main.tv.Nodes);
            Assert.Empty(main.MdiChildren);
            Assert.IsType<FrmSelectUnit>(Page(wizard));

            // An offline unit needs no address: its names page leads on to the next unit.
            Click(wizard, "btn_Next");
            Click(wizard, "btn_Next");
            Assert.IsType<FrmSelectUnit>(Page(wizard));
            Assert.DoesNotContain(Text("M0042"), _asked);
            // Finish accepts the remaining row and leaves one tree node.
            Click(wizard, "btn_Finish");
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            Assert.Equal(DataRowState.Unchanged, CSysMess.ProjectDt.Rows[0].RowState);
            Assert.Single(main.tv.Nodes);
        }

        [Fact]
        public void SendPutsTheSettingsAndPresetsOfTheUnitOnIt()
        {
            FrmMain main = new FrmMain();
            main.Show();
            DataRow row = ScannedUnit(main);
            DevMess dm = row["mess"] as DevMess;
            ProGain gain = dm.GainList["Out1"];
            gain.Gain.Value = -3f;
            // Preset 2 is built while Out1 is at -3 dB; the live gain is then changed to -7.5.
            dm.Aarhive[2] = AppCommon.BuildArchive(row);
            dm.ArchiveNames[2] = "Live";
            dm.PresetFlag[2] = 1;
            gain.Gain.Value = -7.5f;

            FrmSend send = new FrmSend();
            send.Show();
            WaitFor(() => true);
            Click(send, "btn_SendSettings");
            // Sending everything can take long, hence 30 s.
            WaitFor(() => send.DialogResult == DialogResult.OK, 30000);
            // The last frame released is still on its way.
            WaitFor(() => DataSend.DevFrameList[row["guid"].ToString()].Count == 0);
            Thread.Sleep(200);

            // Zeroing the local value first proves that the read brings back the unit's value.
            gain.Gain.Value = 0;
            Assert.Equal(0u, Ack(row, gain, FrameTypes.FrameRead));
            Assert.Equal(-7.5f, gain.Gain.Value);
            Assert.Equal(0u, Ack(row, new ProPresetSave { PresetNo = 2 }, FrameTypes.FrameName));
            Assert.Equal("Live", dm.ArchiveNames[2]);
            // Loading preset 2 and reading again shows its stored -3 dB.
            Assert.Equal(0u, Ack(row, new ProPresetLoad { LoadNo = 2 }, FrameTypes.FrameLoad));
            Assert.Equal(0u, Ack(row, gain, FrameTypes.FrameRead));
            Assert.Equal(-3f, gain.Gain.Value);

            // Two units ticked: an offline first one stops the run and leaves no key behind; a later
            // one gone offline stops it once the unit before it is sent.
            DevMess other = NewUnit(main)["mess"] as DevMess;
            other.Online = true;
            send = new FrmSend();
            send.Show();
            WaitFor(() => true);
            Click(send, "btn_SelectAll");
            // With the first ticked unit offline, the run stops before the dialog's keys queue
            // holds anything.
            dm.Online = false;
            Click(send, "btn_SendSettings");
            Assert.Empty(Field<Queue<string>>(send, "keys"));
            dm.Online = true;
            other.Online = false;
            Click(send, "btn_SendSettings");
            WaitFor(() => Field<MyBaseButton>(send, "btn_SendSettings").Enabled, 30000);
            // The log begins with C0015's text and the second unit, and the dialog stays open with
            // no result.
            Assert.StartsWith(AppCommon.GetText("C0015") + " <ID:0> Device 2", Field<RichTextBox>(send, "txt").Text);
            Assert.Equal(DialogResult.None, send.DialogResult);
        }

        [Fact]
        public void ConnectBringsTheUnitsOfAnOpenedProjectBackOnline()
        {
            string path = Path.GetTempFileName();
            FrmMain main = new FrmMain();
            main.Show();
            ScannedUnit(main);
            Assert.True(AppCommon.PcSave(path));
            // Reopening the saved project loads its unit offline.
            Assert.True(main.OpenProject(path));
            DataRow row = CSysMess.ProjectDt.Rows[0];
            Assert.False((row["mess"] as DevMess).Online);
            List<string> listed = new List<string>();
            uint picked = 0;
            // The send dialog records the units it lists and presses its connect-only button. On
            // its model page the wizard records the locked model, or 1 when other models are still
            // enabled, then cancels.
            _modal = f =>
            {
                if (f is FrmSend)
                {
                    listed.AddRange(Field<MyPanel>(f, "pnl_dev").Controls.OfType<MyCheckBox>().Select(c => c.Text));
                    Field<MyBaseButton>(f, "btn_JustCennect").PerformClick();
                }
                else if (f is FrmBiultNet && Page((FrmBiultNet)f) is FrmSelectUnit page)
                {
                    // Picked and locked.
                    picked = Field<MyRadioButton>(page, "DA3088").Enabled ? 1 : page.SelectDevId;
                    Field<MyBaseButton>(f, "btn_Cancel").PerformClick();
                }
            };

            // mi_Send_Click is private and is called directly; picked 0 afterwards shows that no
            // wizard appeared.
            Call(main, "mi_Send_Click", null, EventArgs.Empty);
            Assert.True((row["mess"] as DevMess).Online);
            Assert.Equal(new[] { "Device 1" }, listed);
            Assert.Equal(Color.Green, main.tv.Nodes[0].ForeColor);
            Assert.Equal(0u, picked);

            // A unit the project does not hold goes to the wizard with its model picked.
            Assert.True(main.OpenProject(path));
            row = CSysMess.ProjectDt.Rows[0];
            // A cpuid of 0 makes the wizard open with the model locked, no send dialog is shown
            // and the row stays offline.
            row["cpuid"] = "0";
            listed.Clear();
            Call(main, "mi_Send_Click", null, EventArgs.Empty);
            Assert.Equal(0x01020301u, picked);
            Assert.False((row["mess"] as DevMess).Online);
            Assert.Empty(listed);
            File.Delete(path);
        }
    }
}

/*
 * Drives the main window, the add-unit wizard and the unit's child window through their own event
 * handlers and checks what each action does to the tree, the child windows, the project table and
 * the save state. The constructor resets the shared static state in CSysMess and starts a timer
 * that answers every open FrmMessBox with _reply and records its label text, so modal prompts
 * return without a person. Tests change _reply before any action that prompts. AddUnit leaves one
 * unit in the project, and each test builds on that. Dispose stops the answering and closes the
 * forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestHelper;

namespace AppClient.Tests
{
    [Collection("Forms")]
    public class MainWindowsTests : IDisposable
    {
        /// <summary>
        /// Label texts of the answered prompts, in order; tests compare the whole list, so an extra
        /// or missing prompt fails.
        /// </summary>
        private readonly List<string> _asked = new List<string>();
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so it still fires while a modal box
        /// runs its own message loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 50 };
        private DialogResult _reply = DialogResult.Yes;

        /// <summary>
        /// 与Program.Main相同的启动数据；提示框由定时器按_reply回答，并记下它的文本
        /// </summary>
        public MainWindowsTests()
        {
            // CSysMess is static and shared across tests, so each test starts with no port, no
            // project table, nothing unsaved and no save path.
            StartData();
            CSysMess.Port = "";
            CSysMess.ProjectDt = null;
            CSysMess.Saved = true;
            CSysMess.SavePath = null;
            _answer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because setting DialogResult closes the box and changes
                // OpenForms while it is being enumerated.
                foreach (FrmMessBox box in Application.OpenForms.OfType<FrmMessBox>().ToList())
                {
                    _asked.Add(Find<MyLable>(box).Text);
                    // Assigning DialogResult ends the box's ShowDialog with that value.
                    box.DialogResult = _reply;
                }
            };
            _answer.Start();
        }

        public void Dispose()
        {
            _answer.Dispose();
            CloseForms();
        }

        private static FrmDevMode DevWindow(FrmMain main)
        {
            // Single throws when there is no FrmDevMode child or more than one, so this also
            // checks that exactly one window was opened.
            return main.MdiChildren.OfType<FrmDevMode>().Single();
        }

        /// <summary>
        /// 主窗口中开向导，选择页按默认型号（DA3024A）点下一步
        /// </summary>
        private static FrmBiultNet AddUnit(FrmMain main)
        {
            // The constructor cleared Port; a non-empty path is set before the wizard is created.
            CSysMess.Port = "/dev/null";
            FrmBiultNet wizard = new FrmBiultNet();
            wizard.Show();
            Pump();
            Field<MyBaseButton>(wizard, "btn_Next").PerformClick();
            Pump();
            return wizard;
        }

        [Fact]
        public void WizardUnitJoinsTheTreeWithItsWindowAndCancelTakesBothAway()
        {
            FrmMain main = new FrmMain();
            main.Show();
            FrmBiultNet wizard = AddUnit(main);
            // The wizard's unit is the only row, and its tree node is keyed by the row's guid.
            DataRow row = CSysMess.ProjectDt.Rows[0];
            TreeNode node = main.tv.Nodes[row["guid"].ToString()];
            Assert.Equal("<1> Device 1", node.Text);
            Assert.Same(row, DevWindow(main).DevRow);
            Assert.True(Field<ToolStripMenuItem>(main, "mi_Save").Enabled);

            // Cancelling the wizard asks once and, with the default Yes reply, removes the unit's
            // node, its window and its row and disables Save.
            Field<MyBaseButton>(wizard, "btn_Cancel").PerformClick();
            Pump();
            Assert.Equal(new[] { AppCommon.GetText("FrmMessBox", "M0041") }, _asked);
            Assert.Empty(main.tv.Nodes);
            Assert.Empty(main.MdiChildren);
            Assert.Equal(0, CSysMess.ProjectDt.Rows.Count);
            Assert.False(Field<ToolStripMenuItem>(main, "mi_Save").Enabled);
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndCancelKeepsTheWindow()
        {
            FrmMain main = new FrmMain();
            main.Show();
            // Disposing the wizard without cancelling keeps the unit it added.
            AddUnit(main).Dispose();
            CSysMess.Saved = false;
            // Marking the project unsaved makes Close ask; a Cancel reply must leave the window
            // open.
            _reply = DialogResult.Cancel;
            main.Close();
            Pump();
            Assert.Equal(new[] { AppCommon.GetText("FrmMessBox", "M0049") }, _asked);
            Assert.True(main.Visible);
            // A No reply lets the window close without saving.
            _reply = DialogResult.No;
            main.Close();
            Pump();
            Assert.False(main.Visible);
        }

        [Fact]
        public void OutputChannelPastesTheCopiedValuesAndSendsThem()
        {
            FrmMain main = new FrmMain();
            main.Show();
            AddUnit(main).Dispose();
            DataRow row = CSysMess.ProjectDt.Rows[0];
            DevMess dm = row["mess"] as DevMess;
            FrmDevMode dev = DevWindow(main);
            // Distinct values on Out0 make the pasted copy on Out1 recognisable.
            dm.GainList["Out0"].Gain.Value = -3f;
            dm.DelayList["Out0"].Delay.Time = 12;
            dm.HpfList["Out0"].Hlpf.Fc = 120;
            dm.PeqList["Out0"][2].Peq.Gain = -6f;
            MyContextMenuStrip cm = dev.CMenu;
            ToolStripItem paste = cm.Items["cm_PasteOutChannel"];
            // Paste stays disabled until a channel has been copied.
            Assert.False(paste.Enabled);

            // The right-click on Out0's OPEQ button makes Out0 the source of the copy.
            RightClick(Find<MyBaseButton>(Find<OutputModel>(dev, "Out0"), "OPEQ"));
            cm.Items["cm_CopyOutChannel"].PerformClick();
            cm.Close();
            // Frames already queued for this unit before the paste; the dictionary has no entry
            // for a unit that has nothing queued yet.
            int queued = DataSend.DevFrameList.ContainsKey(row["guid"].ToString()) ? DataSend.DevFrameList[row["guid"].ToString()].Count : 0;
            // The window and its menu are fetched again before right-clicking the target Out1.
            dev = DevWindow(main);
            cm = dev.CMenu;
            RightClick(Find<MyBaseButton>(Find<OutputModel>(dev, "Out1"), "OPEQ"));
            Assert.True(cm.Items["cm_PasteOutChannel"].Enabled);
            cm.Items["cm_PasteOutChannel"].PerformClick();
            Pump();

            Assert.Equal(-3f, dm.GainList["Out1"].Gain.Value);
            Assert.Equal(12f, dm.DelayList["Out1"].Delay.Time);
            Assert.Equal(120u, dm.HpfList["Out1"].Hlpf.Fc);
            Assert.Equal(-6f, dm.PeqList["Out1"][2].Peq.Gain);
            // The target keeps its own place on the unit and gets its own copy.
            Assert.Equal(0x11, dm.GainList["Out1"].Channel);
            Assert.NotSame(dm.GainList["Out0"].Gain, dm.GainList["Out1"].Gain);
            // The paste marks the project unsaved and queues new frames for the unit.
            Assert.False(CSysMess.Saved);
            Assert.True(DataSend.DevFrameList[row["guid"].ToString()].Count > queued);
        }
    }
}

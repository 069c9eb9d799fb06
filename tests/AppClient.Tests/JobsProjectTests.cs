/*
 * Tests the main window and its dialogs through their UI: saving and reopening a project, the
 * colour picker, the about box, the network group dialog, the message box and the admin text
 * tools. The constructor seeds the static CSysMess state through StartData and shows a fresh
 * FrmMain, which each test uses or adds units to with NewUnit. Dispose clears the admin flag and
 * closes the forms, so the static state the next test sees is the one the constructor sets. A
 * dialog that a call opens modally blocks that call, so it is answered by a timer from Answer that
 * must be started before the call. Tests that write texts work on a temporary copy of data.mdb,
 * loaded and reloaded through UseDb.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestHelper;

namespace AppClient.Tests
{
    /// <summary>
    /// 工程文件、颜色、关于、网络组、文本和管理工具
    /// </summary>
    [Collection("Forms")]
    public class JobsProjectTests : IDisposable
    {
        /// <summary>
        /// Main window built fresh for each test; units added with NewUnit appear in its tree and
        /// as its MDI children, which the assertions read.
        /// </summary>
        private readonly FrmMain _main;

        /// <summary>
        /// 与Program.Main相同的启动数据，和一个网络版主窗口
        /// </summary>
        public JobsProjectTests()
        {
            // PersonalColor 12 is the value the colour test expects to stay untouched while it
            // picks the networked edition's colour.
            StartData(new SystemSet { Port = "", SysLang = "L003", BaudRate = 115200, PersonalColor = 12 });
            CSysMess.SysLang = "L003";
            CSysMess.Ver = "V2.02";
            CSysMess.VerDate = "2015-10-12";
            // Starts with no open project and nothing marked unsaved, whatever an earlier test
            // left behind.
            CSysMess.ProjectDt = null;
            CSysMess.Saved = true;
            _main = new FrmMain();
            _main.Show();
        }

        /// <summary>
        /// IsAdmin is static and one test sets it to true, so it is cleared here before the next
        /// test builds its forms.
        /// </summary>
        public void Dispose()
        {
            CSysMess.IsAdmin = false;
            CloseForms();
        }

        /// <summary>
        /// 定时关闭弹出的提示框（FrmMessBox或MessageBox），对它按下键key
        /// </summary>
        private static System.Windows.Forms.Timer Answer(Keys key)
        {
            // The WinForms timer ticks through the message loop of the thread that started it, so
            // it still fires while a modal dialog blocks the test; the caller disposes the
            // returned timer to stop answering.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The list is copied first because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                {
                    // FrmMessBox gets the key through its own dialog-key handling, so Enter and
                    // Escape give the results its buttons define; other modal forms outside the
                    // application's namespace are simply closed.
                    if (f is FrmMessBox)
                        Call(f, "ProcessDialogKey", key);
                    else if (f.GetType().Namespace != typeof(FrmMain).Namespace)
                        f.Close();
                }
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// The saved project holds gain 0, but the unit boots from preset 2 holding -20, so -20
        /// after opening shows that the opened unit starts from its boot memory.
        /// </summary>
        [Fact]
        public void OpenedProjectKeepsTheCompressorBypassAndStartsFromTheBootMemory()
        {
            string path = Path.GetTempFileName();
            DataRow row = NewUnit(_main, "DA3024A", 0x01020301u, new ProDevInf());
            string guid = row["guid"].ToString();
            DevMess dm = (DevMess)row["mess"];
            row["devname"] = "Stage";
            dm.CompBypassList["Out1"].Bypass.BpValue = 1;
            dm.PeqList["In0"][3].Peq.Gain = 4.5f;
            dm.MixerList["In1-Out0"].Mixer.Mute = 0;
            // The route list is built after In1-Out0 is unmuted, so it holds that crosspoint and
            // the reopened row is expected to keep it.
            DevHelper.InitlRoute(row);
            dm.GainList["In0"].Gain.Value = -20f;
            // Preset 2 is built while the In0 gain is -20; the gain is then set back to 0, so the
            // live value and the boot preset differ.
            dm.Aarhive[2] = AppCommon.BuildArchive(row);
            dm.BootPreset = 2;
            dm.GainList["In0"].Gain.Value = 0f;
            // mi_Save_Click writes to SavePath; Saved set to false is expected to turn back to
            // true once the save succeeds.
            CSysMess.SavePath = path;
            CSysMess.Saved = false;
            Call(_main, "mi_Save_Click", null, EventArgs.Empty);

            Assert.True(CSysMess.Saved);
            // Opening twice must not trip over the EQ pages cached for the same guid.
            Assert.True(_main.OpenProject(path));
            Assert.True(_main.OpenProject(path));
            // Single proves that the second open replaced the rows of the first rather than adding
            // to them.
            DataRow opened = CSysMess.ProjectDt.Rows.Cast<DataRow>().Single();
            DevMess om = (DevMess)opened["mess"];
            // The tree node is keyed by the unit's guid and its text carries the device name given
            // before saving.
            Assert.Equal(new object[] { 1u, -20f, 4.5f, "<1> Stage" },
                new object[] { om.CompBypassList["Out1"].Bypass.BpValue, om.GainList["In0"].Gain.Value, om.PeqList["In0"][3].Peq.Gain, _main.tv.Nodes[guid].Text });
            Assert.Contains("In1-Out0", (List<string>)opened["routelist"]);
            // Both the device window and the cached input EQ page must point at the newly opened
            // row, not a row left from the first open.
            Assert.Same(opened, _main.MdiChildren.OfType<FrmDevMode>().Single().DevRow);
            Assert.Same(opened, (AppCommon.OpenForm[guid + "_InPeq"] as IForm).DevRow);

            // A file that is no project leaves the open one as it is.
            File.WriteAllText(path, "no project");
            // Enter dismisses the prompt that the failed open raises, so OpenProject can return
            // false.
            using (Answer(Keys.Enter))
                Assert.False(_main.OpenProject(path));
            Assert.Same(opened, _main.MdiChildren.OfType<FrmDevMode>().Single().DevRow);
            File.Delete(path);
        }

        [Fact]
        public void ColourDialogShowsEachSwatchAndSavesThePickForTheEdition()
        {
            // The colour dialog writes the settings file into the startup folder; the test deletes
            // it at the end.
            string file = Application.StartupPath + "\\SystemSet.dat";
            // In edition 1 the dialog works on NetWorkColor, while PersonalColor keeps the
            // constructor's 12.
            CSysMess.ProMode = 1;
            // OK without a pick keeps the colour that the program started with.
            CSysMess.SystemSet.NetWorkColor = 3;
            ControlMess.AppColor = ControlMess.ColorList[3];
            using (FrmSysColor keep = new FrmSysColor())
            {
                keep.Show();
                Field<MyBaseButton>(keep, "btn_Ok").PerformClick();
            }
            // The app colour is moved away from swatch 3 before the second dialog opens.
            ControlMess.AppColor = ControlMess.ColorList[12];
            Assert.Equal(3, CSysMess.SystemSet.NetWorkColor);
            FrmSysColor f = new FrmSysColor();
            f.Show();
            // Pumping lets the dialog create and lay out its swatch buttons before they are read
            // from the panel.
            Pump();
            List<MyBaseButton> swatches = Field<MyPanel>(f, "Gp").Controls.OfType<MyBaseButton>().ToList();
            Assert.Equal(ControlMess.ColorList.Length, swatches.Count);
            for (int i = 0; i < swatches.Count; i++)
            {
                using (Bitmap b = new Bitmap(swatches[i].Width, swatches[i].Height))
                {
                    // Each swatch is drawn to a bitmap and its centre pixel is compared by ARGB
                    // value, since Color equality would also compare named-colour identity.
                    swatches[i].DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
                    Assert.Equal(ControlMess.ColorList[i].ToArgb(), b.GetPixel(b.Width / 2, b.Height / 2).ToArgb());
                }
            }

            // Swatch 5 then OK: NetWorkColor becomes 5 and PersonalColor stays 12.
            swatches[5].PerformClick();
            Field<MyBaseButton>(f, "btn_Ok").PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(new[] { 12, 5 }, new[] { CSysMess.SystemSet.PersonalColor, CSysMess.SystemSet.NetWorkColor });
            // The next start reads the file.
            CSysMess.SystemSet = null;
            // With SystemSet cleared, InitiSystemSet has to read the file again, so 5 proves the
            // pick was written out.
            AppCommon.InitiSystemSet();
            Assert.Equal(5, CSysMess.SystemSet.NetWorkColor);
            File.Delete(file);
        }

        [Fact]
        public void AboutShowsTheUnitsFirmwareOnlyWhileItIsOnline()
        {
            // Rev1 1, Rev3 3 and an unset Rev2 give the label "1.0.3", followed by the date number
            // as given.
            ProDevInf inf = new ProDevInf { ProId = 0x01020301u, CpuId = 7, DevDate = 20150820 };
            inf.DevVer.Rev1 = 1;
            inf.DevVer.Rev3 = 3;
            DataRow row = NewUnit(_main, "DA3024A", 0x01020301u, inf);
            using (FrmAbout about = new FrmAbout())
            {
                about.Show();
                // The program version is shown without the leading "V" of CSysMess.Ver.
                Assert.Equal("2.02  Date  2015-10-12", Field<Label>(about, "lbl_ver").Text);
                Assert.Equal("1.0.3  Date  20150820", Field<Label>(about, "lbl_HwVer").Text);
            }
            ((DevMess)row["mess"]).Online = false;
            using (FrmAbout about = new FrmAbout())
            {
                about.Show();
                // Once the unit is offline, the hardware label stays empty.
                Assert.Equal("", Field<Label>(about, "lbl_HwVer").Text);
            }
        }

        [Fact]
        public void NetworkGroupPutsTheTickedChannelsOfTwoUnitsIntoItsTables()
        {
            // Two units of different models, so the second unit's lists can show Out7, which the
            // test then uses.
            DataRow r1 = NewUnit(_main, "DA3024A", 0x01020301u, new ProDevInf());
            DataRow r2 = NewUnit(_main, "DA3088", 0x01020601u, new ProDevInf());
            FrmNetGroupa g = new FrmNetGroupa();
            g.Show();
            Pump();
            DataGridView grid = Field<DataGridView>(g, "datagrid");
            // Selects a grid row as a click would: current cell first, then the click handler for
            // that row.
            Action<int> pick = i =>
            {
                grid.CurrentCell = grid.Rows[i].Cells["Device"];
                Call(g, "datagrid_CellClick", grid, new DataGridViewCellEventArgs(3, i));
            };
            // Ticks a channel's checkbox on the given panel, then presses the add button for that
            // side.
            Action<string, string, string> add = (panel, chn, button) =>
            {
                ((CheckBox)Field<Control>(g, panel).Controls[chn]).Checked = true;
                Field<Button>(g, button).PerformClick();
            };
            pick(0);
            add("pnl_InSource", "In0", "btn_InAdd");
            add("pnl_InSource", "In1", "btn_InAdd");
            // The down arrow moves to the second unit without a click; the lists show its channels.
            Call(grid, "ProcessDownKey", Keys.Down);
            Assert.NotNull(Field<Control>(g, "pnl_OutSource").Controls["Out7"]);
            add("pnl_OutSource", "Out7", "btn_OutAdd");
            // A card added by mistake goes again with <<.
            add("pnl_InSource", "In5", "btn_InAdd");
            // The input wrongly added from the second unit is taken out again, so only the first
            // unit's In0 and In1 remain.
            Field<Button>(g, "btn_InDel").PerformClick();

            Field<Button>(g, "btn_Ok").PerformClick();
            Assert.Equal(DialogResult.OK, g.DialogResult);
            // Each table row holds the unit's guid, the channel key and its displayed name.
            Assert.Equal(new[] { r1["guid"] + " In0 Input A", r1["guid"] + " In1 Input B" },
                g.InNetChannelDt.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]));
            Assert.Equal(new[] { r2["guid"] + " Out7 Output 8" },
                g.OutNetChannelDt.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]));
        }

        [Fact]
        public void MessageBoxKeysAnswerWithTheButtonsItShows()
        {
            // The text and caption arguments are keys looked up in the text table; the caption key
            // gives "Question".
            using (FrmMessBox box = new FrmMessBox("M0049", "T0002", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                Assert.Equal(new[] { "Question: The project has unsaved changes. Save them?", "Yes" },
                    new[] { box.Text + ": " + Field<MyLable>(box, "lbl_Text").Text, Field<MyBaseButton>(box, "btn_Yes").Text });
                Assert.Same(Field<MyBaseButton>(box, "btn_Cancel"), box.CancelButton);
                // The cancel button is placed so that its right edge sits 10 pixels inside the
                // button panel.
                Assert.Equal(Field<MyPanel>(box, "pnl_Btn").Width - 10, Field<MyBaseButton>(box, "btn_Cancel").Right);
            }
            // A text that is no key is shown as it is; the shared captions are the Control texts.
            using (FrmMessBox box = new FrmMessBox("Not a key, shown as it is.", "T0001", MessageBoxButtons.OK, MessageBoxIcon.Asterisk))
                Assert.Equal("Tips: Not a key, shown as it is.", box.Text + ": " + Field<MyLable>(box, "lbl_Text").Text);
            Assert.Equal("Please wait", AppCommon.GetText("C0057"));
            // Escape must give No for the yes/no question, but OK for a tips box whose only button
            // is OK.
            using (System.Windows.Forms.Timer t = Answer(Keys.Escape))
            {
                // Escape never means OK, which would save.
                Assert.Equal(DialogResult.No, AppCommon.ShowYesNoQuestion("M0049"));
                Assert.Equal(DialogResult.OK, AppCommon.ShowTips("M0051"));
            }
            using (System.Windows.Forms.Timer t = Answer(Keys.Enter))
                Assert.Equal(DialogResult.OK, AppCommon.ShowTips("M0051"));
        }

        [Fact]
        public void AdminToolsAppearOnlyForAnAdminAndSaveFormTextsToSysLang()
        {
            // A copy of the shipped database is used, so saving texts never touches the original
            // file.
            string db = Path.GetTempFileName();
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + "\\data\\data.mdb", db, true);
            UseDb(db);
            // The DA3088 unit becomes the current unit, whose model id later selects the module
            // and default-value tables.
            NewUnit(_main, "DA3088", 0x01020601u, new ProDevInf());
            FrmPortSelecta page = new FrmPortSelecta();
            page.Show();
            // Without admin rights the page gets no context menu at all.
            Assert.Null(page.ContextMenuStrip);

            CSysMess.IsAdmin = true;
            page = new FrmPortSelecta();
            page.Show();
            Assert.Equal(new[] { "Form", "FrmMessBox", "Control", "ModIndex", "Param" },
                page.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name));
            // The text editor's grid rows are keyed by control name, so Rows.Find reaches the form
            // caption and myLable1 directly.
            FrmLanguageSet texts = new FrmLanguageSet(page);
            texts.Show();
            DataTable dt = (DataTable)Field<DataGridView>(texts, "datagrid").DataSource;
            // A changed caption and a control that had no text yet, both stored as typed.
            dt.Rows.Find("FrmPortSelecta")["ctext"] = "Choose the unit's port";
            dt.Rows.Find("myLable1")["ctext"] = "Port";
            // Enter confirms the note shown after saving.
            using (Answer(Keys.Enter))
                Field<Button>(texts, "btn_Save").PerformClick();

            // The open page takes the new caption at once, before the database is read again.
            Assert.Equal("Choose the unit's port", page.Text);
            // Reloading from the file proves both texts were stored, including the one for a
            // control that had no text before.
            UseDb(db);
            Assert.Equal(new[] { "Choose the unit's port", "Port" },
                new[] { AppCommon.GetText("FrmPortSelecta", "FrmPortSelecta"), AppCommon.GetText("FrmPortSelecta", "myLable1") });
            // The module and default-value tables shown are those of the current unit's model.
            FrmModIndex modules = new FrmModIndex();
            FrmParam defaults = new FrmParam();
            modules.Show();
            defaults.Show();
            // The same table instances held in CSysMess for the current unit's model are bound,
            // not copies.
            Assert.Same(CSysMess.ModuleDt[0x01020601u], Field<DataGridView>(modules, "datagrid").DataSource);
            Assert.Same(CSysMess.DefValueDt[0x01020601u], Field<DataGridView>(defaults, "datagrid").DataSource);
            File.Delete(db);
        }

        [Fact]
        public void MessageTextTickedInTheGridIsDeletedFromSysLang()
        {
            string db = Path.GetTempFileName();
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + "\\data\\data.mdb", db, true);
            UseDb(db);
            // Opens the message text editor for the FrmMessBox texts.
            FrmLanguageSetb texts = new FrmLanguageSetb("FrmMessBox");
            texts.Show();
            DataGridView grid = Field<DataGridView>(texts, "datagrid");
            // Row M0004 is found by its cname and starts out unticked.
            DataGridViewCell tick = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["cname"].Value == "M0004").Cells["SelectBox"];
            Assert.Equal(false, tick.FormattedValue);
            // Ticked as a click does: the grid writes the column's TrueValue into the bound row.
            grid.CurrentCell = tick;
            // Going through edit mode, marking the cell dirty and ending the edit commits the tick
            // the way a real click does.
            grid.BeginEdit(true);
            ((IDataGridViewEditingCell)tick).EditingCellFormattedValue = true;
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
            // A shared text ticked earlier in the Control texts' dialog is not shown here, so it stays.
            CSysMess.TextDt.Select("cname='C0011'")[0]["SelectBox"] = "T";
            // Yes to the question, then OK to the "deleted" note (both plain MessageBoxes).
            System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 50 };
            yes.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                    f.DialogResult = DialogResult.Yes;
            };
            yes.Start();
            Field<Button>(texts, "btn_Del").PerformClick();
            // The timer is stopped once the delete handler has returned.
            yes.Dispose();

            UseDb(db);
            // After reloading, M0004 is gone, while M0040 and the shared C0011 both remain.
            Assert.Empty(CSysMess.TextDt.Select("cname='M0004'"));
            Assert.Equal(2, CSysMess.TextDt.Select("cname='M0040' or cname='C0011'").Length);
            File.Delete(db);
        }
    }
}

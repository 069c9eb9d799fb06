/*
 * Main MDI window that keeps a device tree, keyed by device guid, in step with the rows of
 * CSysMess.ProjectDt, with one FrmDevMode child window per device. Menu handlers open dialogs that
 * change the current device, then mark the project unsaved and call RefreshDev. RefreshDev
 * rebuilds the device window through SetState and refreshes the cached forms whose key starts with
 * that guid. Projects are read by deserializing a SysPreset and written through AppCommon.PcSave,
 * and AskSave guards opening and closing. Connect broadcasts on the serial bus, collects replies
 * for a second, brings known units online by cpuid and hands new units to the add wizard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppControl;
using AppHelper;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 主窗口（网络版）：设备树和每台设备一个FrmDevMode子窗口
    /// </summary>
    public partial class FrmMain : Win8Form
    {
        /// <summary>
        /// 工程文件的文件类型
        /// </summary>
        private const string FileFilter = "Project (*.prj)|*.prj";

        /// <summary>
        /// 本窗口的版本模式：0单机版，1网络版
        /// </summary>
        protected int mode = 1;

        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The edition is written to CSysMess.ProMode before anything else runs. The device
            // menus start enabled only when the project table has rows.
            CSysMess.ProMode = mode;
            AppCommon.SetText(this);
            SetEnable(CSysMess.ProjectDt != null && CSysMess.ProjectDt.Rows.Count > 0);
            SetStatus();
        }

        #region 向导调用的方法

        /// <summary>
        /// 有设备时才可用的菜单
        /// </summary>
        public void SetEnable(bool enable)
        {
            // Only these items need a device; Open, Exit, Add Units, the settings items and About
            // stay enabled in every state.
            foreach (ToolStripItem tsi in new ToolStripItem[] { mi_Save, mi_SaveAs, mi_Send, mi_Aarhive, mi_Route, mi_ChannelCopy, mi_InEq, mi_OutEq, mi_NetGroup })
            {
                tsi.Enabled = enable;
            }
        }

        /// <summary>
        /// 把设备加入设备树并打开它的窗口
        /// </summary>
        public void InitiTree(DataRow row)
        {
            // The node key is the guid, so tv.Nodes[guid] finds it later; xh 3 and devname "Amp"
            // give the text "<3> Amp".
            tv.Nodes.Add(row["guid"].ToString(), "<" + row["xh"] + "> " + row["devname"]);
            ShowDevMode(row);
        }

        /// <summary>
        /// 刷新设备的在线状态、名称和路由（设备窗口重建）
        /// </summary>
        public void SetState(string guid)
        {
            TreeNode node = tv.Nodes[guid];
            DataRow[] drs = CSysMess.ProjectDt.Select("guid='" + guid.Replace("'", "''") + "'");
            // Returns without changes when the node or the row is missing, or when the row is
            // deleted.
            if (node == null || drs.Length == 0 || drs[0].RowState == DataRowState.Deleted) return;
            FrmDevMode f = DevForm(guid);
            if (f != null)
            {
                // The wizard's route and name pages change what the window shows, so it is
                // built anew in the old one's place.
                f.Close();
                f.Dispose();
                ShowDevMode(drs[0]);
                DevForm(guid).Location = f.Location;
                DevForm(guid).SetState(guid);
            }
            node.Text = "<" + drs[0]["xh"] + "> " + drs[0]["devname"];
            // The node turns green when the device's DevMess is online and red otherwise.
            node.ForeColor = (drs[0]["mess"] as DevMess).Online ? Color.Green : Color.Red;
        }

        /// <summary>
        /// 刷新状态栏：串口、波特率和连接状态
        /// </summary>
        public void SetStatus()
        {
            lbl_Port.Text = CSysMess.Port;
            lbl_Baud.Text = CSysMess.BaudRate + "bps";
            // The connection label shows one of two text codes, chosen by CSysMess.Connected.
            lbl_Connect.Text = AppCommon.GetText(CSysMess.Connected ? "C0001" : "C0002");
        }

        #endregion

        #region 设备窗口

        /// <summary>
        /// 找到设备的窗口，没有时返回null
        /// </summary>
        private FrmDevMode DevForm(string guid)
        {
            foreach (Form f in MdiChildren)
            {
                FrmDevMode dm = f as FrmDevMode;
                // Disposed windows are skipped, and the first window whose DevRow guid matches is
                // returned.
                if (dm != null && !dm.IsDisposed && dm.DevRow["guid"].ToString() == guid) return dm;
            }
            return null;
        }

        /// <summary>
        /// 显示设备的窗口，没有时新建（DevRow和CMenu在Load之前设置）
        /// </summary>
        private void ShowDevMode(DataRow row)
        {
            FrmDevMode f = DevForm(row["guid"].ToString());
            if (f == null)
            {
                f = new FrmDevMode { MdiParent = this, DevRow = row, CMenu = NewCMenu(row) };
                f.Show();
            }
            // Activate also brings an existing window to the front.
            f.Activate();
        }

        /// <summary>
        /// 参数改变后重建设备窗口
        /// </summary>
        private void RefreshDev(DataRow row)
        {
            string guid = row["guid"].ToString();
            // A window is opened first when none exists, so SetState has a window to rebuild.
            if (DevForm(guid) == null) ShowDevMode(row);
            SetState(guid);
            foreach (string key in AppCommon.OpenForm.Keys)
            {
                // The guid prefix matches per-device cache keys such as guid + "_InPeqList"; only
                // entries that implement IForm are refreshed.
                if (key.StartsWith(guid) && AppCommon.OpenForm[key] is IForm)
                {
                    (AppCommon.OpenForm[key] as IForm).RefreshForm();
                }
            }
        }

        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The node's Name is the guid set in InitiTree.
            DataRow[] drs = CSysMess.ProjectDt.Select("guid='" + e.Node.Name.Replace("'", "''") + "'");
            if (drs.Length > 0) ShowDevMode(drs[0]);
        }

        /// <summary>
        /// 新建设备窗口的右键菜单，Tag为设备行
        /// </summary>
        private MyContextMenuStrip NewCMenu(DataRow row)
        {
            MyContextMenuStrip cm = new MyContextMenuStrip();
            // The Tag holds the device row, which cm_Click reads to know which device the menu
            // serves.
            cm.Tag = row;
            foreach (string name in new string[] { "cm_DevName", "cm_InputMode", "line1", "cm_CopyInFilters", "cm_PasteInFilters", "cm_CopyOutFilters", "cm_PasteOutFilters", "cm_CopyOutChannel", "cm_PasteOutChannel" })
            {
                // Each item first shows its own name as text, until SetContextMenuStripText
                // replaces it at the end.
                ToolStripItem tsi = name == "line1" ? (ToolStripItem)new ToolStripSeparator() : new ToolStripMenuItem(name);
                tsi.Name = name;
                // Paste stays off until CheckCMenu finds a matching copy.
                tsi.Enabled = !name.StartsWith("cm_Paste");
                tsi.Click += cm_Click;
                cm.Items.Add(tsi);
            }
            AppCommon.SetContextMenuStripText(this, cm);
            return cm;
        }

        private void cm_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = sender as ToolStripItem;
            MyContextMenuStrip cm = tsi.Owner as MyContextMenuStrip;
            DataRow row = cm.Tag as DataRow;
            // The copy and paste items are enabled only on a strip's PEQ button, whose parent
            // strip is named after its channel.
            string chn = cm.SourceControl == null || cm.SourceControl.Parent == null ? "" : cm.SourceControl.Parent.Name;
            // The copy cases return without marking the project unsaved. Input mode and the paste
            // cases fall through to Saved = false and RefreshDev. Any other name, cm_DevName
            // included, returns without action here.
            switch (tsi.Name)
            {
                case "cm_InputMode":
                    new FrmInputMode { DevRow = row }.ShowDialog();
                    break;
                case "cm_CopyInFilters":
                    AppCommon.CopyFilter("CopyInFilters_", row, chn);
                    return;
                case "cm_CopyOutFilters":
                    AppCommon.CopyFilter("CopyOutFilters_", row, chn);
                    return;
                case "cm_CopyOutChannel":
                    // Deep clones are stored under the device's proid, so only a device with the
                    // same proid reads them back when pasting.
                    AppCommon.CopyDic["CopyOutChannel_" + row["proid"]] = OutChannel(row, chn).ConvertAll(p => (ProBase)p.Clone());
                    return;
                case "cm_PasteInFilters":
                    AppCommon.PrasteFilter("CopyInFilters_", row, chn);
                    break;
                case "cm_PasteOutFilters":
                    AppCommon.PrasteFilter("CopyOutFilters_", row, chn);
                    break;
                case "cm_PasteOutChannel":
                    List<ProBase> from = AppCommon.CopyDic["CopyOutChannel_" + row["proid"]] as List<ProBase>;
                    List<ProBase> to = OutChannel(row, chn);
                    // Element i of the target takes the values of element i of the copy; this
                    // lines up because OutChannel builds both lists in the same order.
                    for (int i = 0; i < to.Count; i++)
                    {
                        // Only the values are copied; the target keeps its own module, channel
                        // and index.
                        foreach (FieldInfo fi in to[i].GetType().GetFields())
                        {
                            if (fi.DeclaringType != typeof(ProBase)) fi.SetValue(to[i], (fi.GetValue(from[i]) as ICloneable).Clone());
                        }
                        // A frame is built for each updated parameter.
                        FrameBuild.BuildFrame(row, to[i]);
                    }
                    break;
                default:
                    return;
            }
            CSysMess.Saved = false;
            RefreshDev(row);
        }

        /// <summary>
        /// 一个输出通道的全部参数
        /// </summary>
        private static List<ProBase> OutChannel(DataRow row, string chn)
        {
            DevMess dm = row["mess"] as DevMess;
            // The order is fixed: gain, delay, high-pass, low-pass, clip and clip bypass, then
            // compressor and compressor bypass when present, then every PEQ band. A channel with a
            // compressor and five bands gives 13 entries.
            List<ProBase> ls = new List<ProBase> { dm.GainList[chn], dm.DelayList[chn], dm.HpfList[chn], dm.LpfList[chn], dm.ClipList[chn], dm.ClipBypassList[chn] };
            if (dm.CompList.ContainsKey(chn)) ls.Add(dm.CompList[chn]);
            if (dm.CompBypassList.ContainsKey(chn)) ls.Add(dm.CompBypassList[chn]);
            ls.AddRange(dm.PeqList[chn]);
            return ls;
        }

        #endregion

        #region 工程文件

        /// <summary>
        /// 打开工程文件：重建设备表、设备树、设备窗口和均衡界面
        /// </summary>
        public bool OpenProject(string path)
        {
            SysPreset sp;
            try
            {
                // Any read or deserialize error is logged and treated the same as a file that
                // holds no SysPreset.
                sp = ObjHelper.DeserializeObject(File.ReadAllBytes(path)) as SysPreset;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                sp = null;
            }
            if (sp == null)
            {
                AppCommon.ShowTips("M0050");
                return false;
            }
            // The previous project's windows, tree nodes and cached forms are all released before
            // ResolvePcSave loads the new one.
            foreach (Form f in MdiChildren)
            {
                f.Close();
                f.Dispose();
            }
            tv.Nodes.Clear();
            foreach (Form f in AppCommon.OpenForm.Values)
            {
                f.Dispose();
            }
            AppCommon.OpenForm.Clear();
            AppCommon.ResolvePcSave(sp);
            CSysMess.ProMode = mode;
            // For each device row, the device gets a tree node and window, its state and label are
            // refreshed, and its EQ form is prepared.
            foreach (DataRow row in CSysMess.ProjectDt.Rows)
            {
                InitiTree(row);
                SetState(row["guid"].ToString());
                AppCommon.InilitiEqForm(row);
            }
            SetEnable(CSysMess.ProjectDt.Rows.Count > 0);
            // Every unit of an opened project starts offline.
            CSysMess.Connected = false;
            SetStatus();
            CSysMess.Saved = true;
            // Saved is true and SavePath is set, so a later Save writes back to the opened file.
            CSysMess.SavePath = path;
            return true;
        }

        /// <summary>
        /// 保存工程，路径为空时先选择文件
        /// </summary>
        private bool SaveProject(string path)
        {
            // Save As passes null to force the dialog, and so does Save while no path has been
            // stored yet.
            if (string.IsNullOrEmpty(path))
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = FileFilter };
                if (sfd.ShowDialog() != DialogResult.OK) return false;
                path = sfd.FileName;
            }
            if (AppCommon.PcSave(path)) return true;
            AppCommon.ShowTips("M0051");
            return false;
        }

        /// <summary>
        /// 有未保存的修改时询问是否保存；选择取消或没有保存时返回false
        /// </summary>
        private bool AskSave(bool canCancel)
        {
            // Nothing is asked when there are no unsaved changes or no devices.
            if (CSysMess.Saved || CSysMess.ProjectDt == null || CSysMess.ProjectDt.Rows.Count == 0) return true;
            DialogResult dr = canCancel ? AppCommon.ShowYesNoCancelAndQuestion("M0049") : AppCommon.ShowYesNoQuestion("M0049");
            if (dr == DialogResult.Cancel) return false;
            // No discards the changes and returns true, and Yes returns the result of saving.
            // Choosing Yes and then cancelling the file dialog returns false, which stops the open
            // or the close.
            return dr == DialogResult.No || SaveProject(CSysMess.SavePath);
        }

        private void mi_Open_Click(object sender, EventArgs e)
        {
            if (!AskSave(true)) return;
            OpenFileDialog ofd = new OpenFileDialog { Filter = FileFilter };
            if (ofd.ShowDialog() != DialogResult.OK) return;
            // The result is not needed here, since OpenProject shows its own tip on failure.
            OpenProject(ofd.FileName);
        }

        private void mi_Save_Click(object sender, EventArgs e)
        {
            SaveProject(CSysMess.SavePath);
        }

        private void mi_SaveAs_Click(object sender, EventArgs e)
        {
            SaveProject(null);
        }

        private void mi_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Under Mono, Application.Restart (FrmLogin) starts the new process even when the
            // closing is cancelled, so that closing is asked without Cancel.
            if (e.CloseReason == CloseReason.ApplicationExitCall) AskSave(false);
            else if (!AskSave(true)) e.Cancel = true;
        }

        #endregion

        #region 菜单

        private void mi_AddUnit_Click(object sender, EventArgs e)
        {
            new FrmBiultNet().ShowDialog();
            // The status bar is refreshed after the wizard closes.
            SetStatus();
        }

        /// <summary>
        /// 连接：搜索总线上的设备，工程中的设备（按cpuid）重新上线，新发现的设备由向导加入；然后选择发送设置或只连接
        /// </summary>
        private void mi_Send_Click(object sender, EventArgs e)
        {
            // The port is opened with CSysMess.Port and BaudRate only when it is not already open;
            // if opening fails, a tip is shown and nothing is sent.
            if (!PortHelper.ComPort.IsOpen && !PortHelper.OpenComPort(CSysMess.Port, CSysMess.BaudRate, 8))
            {
                AppCommon.ShowTips("M0004");
                return;
            }
            Dictionary<ProDevInf, BaseMode> found = new Dictionary<ProDevInf, BaseMode>();
            // The handler locks the dictionary while adding. Its key is the device info, so a
            // repeated reply from one device overwrites its earlier entry.
            DataReceive.NewEvents add = (key, bm, inf) => { lock (found) found[inf] = bm; };
            DataReceive.AddDeviceEvents += add;
            // IsAddNew is on, and the handler subscribed, only for the broadcast and the wait.
            CSysMess.IsAddNew = true;
            FrameBuild.Broadcast(CCommon.BuiltNewKey());
            // Replies count while the broadcast waits for them, which is less than a second.
            Thread.Sleep(1000);
            CSysMess.IsAddNew = false;
            DataReceive.AddDeviceEvents -= add;
            foreach (KeyValuePair<ProDevInf, BaseMode> p in found)
            {
                DataRow[] drs = CSysMess.ProjectDt.Select("cpuid='" + p.Key.CpuId + "'");
                // A cpuid that no project row has goes to the wizard with a fresh key. A known
                // cpuid updates its row's online flag, device info, mode and address.
                if (drs.Length == 0)
                {
                    new FrmBiultNet { IsFind = true, DevInf = p.Key, DevBaseMode = p.Value, NewKey = CCommon.BuiltNewKey() }.ShowDialog();
                    continue;
                }
                DevMess dm = drs[0]["mess"] as DevMess;
                dm.Online = true;
                dm.DevInf = p.Key;
                dm.BaseMode = p.Value;
                drs[0]["addr"] = p.Value.DevAddr;
                // Connected becomes true only when at least one project unit answered.
                CSysMess.Connected = true;
                SetState(drs[0]["guid"].ToString());
            }
            SetStatus();
            // The send dialog opens even when no unit replied.
            new FrmSend().ShowDialog();
        }

        private void mi_Aarhive_Click(object sender, EventArgs e)
        {
            // Only a recall (online or offline) returns OK; it has replaced the current parameters
            // and the mixer mutes.
            if (new FrmAarhive().ShowDialog() != DialogResult.OK) return;
            // After a recall, the current device's routing is set up again before its window is
            // rebuilt.
            DevHelper.InitlRoute(CSysMess.CurDevRow);
            CSysMess.Saved = false;
            RefreshDev(CSysMess.CurDevRow);
        }

        private void mi_Route_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the dialog returns OK.
            if (new FrmRoute(CSysMess.CurDevRow).ShowDialog() != DialogResult.OK) return;
            CSysMess.Saved = false;
            RefreshDev(CSysMess.CurDevRow);
        }

        private void mi_ChannelCopy_Click(object sender, EventArgs e)
        {
            if (new FrmChannelCopy { DevRow = CSysMess.CurDevRow }.ShowDialog() != DialogResult.OK) return;
            CSysMess.Saved = false;
            RefreshDev(CSysMess.CurDevRow);
        }

        private void mi_InEq_Click(object sender, EventArgs e)
        {
            // The input and output commands differ only in the cache suffix, the open name and
            // which channel list supplies the first channel.
            ShowPeqList("_InPeqList", "IPEQ", "inputlist");
        }

        private void mi_OutEq_Click(object sender, EventArgs e)
        {
            ShowPeqList("_OutPeqList", "OPEQ", "outputlist");
        }

        /// <summary>
        /// 在单独的窗口中显示当前设备的均衡界面（缓存在AppCommon.OpenForm中）
        /// </summary>
        private void ShowPeqList(string suffix, string openName, string listName)
        {
            DataRow row = CSysMess.CurDevRow;
            string key = row["guid"] + suffix;
            // One page is cached per device and direction; it is created once and has its
            // properties set again on each call.
            if (!AppCommon.OpenForm.ContainsKey(key)) AppCommon.OpenForm.Add(key, new FrmPeqList());
            FrmPeqList pl = AppCommon.OpenForm[key] as FrmPeqList;
            // The page opens on the first channel of the chosen list.
            string chn = ((List<string>)row[listName])[0];
            pl.DevRow = row;
            pl.InputList = (List<string>)row["inputlist"];
            pl.OutputList = (List<string>)row["outputlist"];
            pl.RouteList = (List<string>)row["routelist"];
            pl.Channel = chn;
            pl.OpenName = openName;
            pl.DevGuid = row["guid"].ToString();
            FrmSingle fs = new FrmSingle { OpenForm = pl, Text = "<" + row["xh"] + "> " + row["devname"] };
            // The page is built once it sits in the window, as FrmAudioCtl builds it in its Load.
            fs.Load += (s, e) =>
            {
                pl.Initi();
                pl.OpenAudioFrm(chn);
            };
            fs.ShowDialog();
            // The project is marked unsaved and the device refreshed after every close of the
            // dialog, changed or not.
            CSysMess.Saved = false;
            RefreshDev(row);
        }

        private void mi_NetGroup_Click(object sender, EventArgs e)
        {
            new FrmNetGroupa().ShowDialog();
        }

        private void mi_Port_Click(object sender, EventArgs e)
        {
            new FrmPortSelect().ShowDialog();
            // The status bar shows the newly chosen port and baud rate.
            SetStatus();
        }

        private void mi_Color_Click(object sender, EventArgs e)
        {
            new FrmSysColor().ShowDialog();
        }

        private void mi_Edition_Click(object sender, EventArgs e)
        {
            // Not modal: under Mono, Application.Restart from a modal dialog leaves this window
            // running beside the new one.
            new FrmLogin().Show();
        }

        private void mi_About_Click(object sender, EventArgs e)
        {
            new FrmAbout().ShowDialog();
        }

        #endregion
    }
}

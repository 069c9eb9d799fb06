/*
 * Shows the current device's preset slots in a list and lets the user name and store, recall,
 * delete, clear or mark a slot for boot, changing the device's DevMess and sending frames through
 * FrameBuild. Each list item's Name is its slot number and item i sits at list index i, so
 * handlers parse Name to index PresetFlag, ArchiveNames and Aarhive. Slots 0 and 1 are kept out of
 * store, delete and clear. An online recall runs as a chain: the button sends a frame, and
 * acknowledgements arriving through ReadForAck either feed a restore queue one frame at a time
 * (ProMode 0) or set flags that bworker polls (other modes). While it runs, _loading keeps the
 * dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using System.Threading;

namespace AppClient
{
    public partial class FrmAarhive :Win8Base
    {
        /// <summary>
        /// Holds the frames still to send for a ProMode 0 recall; ReadForAck fills it on the first
        /// acknowledgement and dequeues one per later acknowledgement.
        /// </summary>
        Queue<DataFrame> _restoreQueue = new Queue<DataFrame>();//系统恢复时使用
        /// <summary>
        /// True from sending the preset-info request until the first acknowledgement, which then
        /// builds the restore queue.
        /// </summary>
        bool _isAddFrame = false;
        /// <summary>
        /// Set by ReadForAck when ProMode is 1; bworker_DoWork stops polling on it and
        /// bworker_RunWorkerCompleted treats it as a reply received.
        /// </summary>
        bool _loadSucce = false;
        uint _loadErr = 0;//载入应答的错误码
        bool _loading = false;//正在载入标志

        public FrmAarhive()
        {
            InitializeComponent();
            // The handler is attached to a static event before the form is shown, which is why
            // ReadForAck checks IsHandleCreated before it uses Invoke.
            DataReceive.RecAckEvents += ReadForAck;
            SetColor();
        }

        /// <summary>
        /// Set to 1 only when a recall finishes successfully; otherwise it keeps its default of 0.
        /// </summary>
        public int OpreatCode { get; set; }
        /// <summary>
        /// Slot number of the recall in progress, read again by the acknowledgement and worker
        /// handlers after the button handler has returned.
        /// </summary>
        public int PresetLoadNo { get; set; }
        
        private void FrmAarhive_Load(object sender, EventArgs e)
        {
            // Every handler reads the device record from the current row the same way and changes
            // that object directly.
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            lv.Columns[0].Width = lv.Width - 25;
            lv.BeginUpdate();
            // Item 0 is always present and shows the boot icon only when slot 0 is the boot
            // preset.
            ListViewItem item = new ListViewItem();
            if (devMess.BootPreset == 0)
                item.ImageKey = "boot.png";
            else
            {
                item.ImageKey = "preset.png";
            }
            item.Text = AppCommon.GetText("C0025");
            item.Name = "0";
            lv.Items.Add(item);
            lv.EndUpdate();
            // Selecting item 0 raises SelectedIndexChanged, so the buttons start in their slot-0
            // state.
            lv.Items[0].Selected = true;
            // Runs from 1 to Length - 2, so the last PresetFlag entry gets no item; with 10 flags
            // the list holds items 0 to 8. Item index equals slot number, which btn_Clear_Click
            // relies on.
            for (int i = 1; i < devMess.PresetFlag.Length - 1 ; i++)
            {
                ListViewItem l = new ListViewItem(); 
                l.Name = i.ToString();
                if (devMess.PresetFlag[i] == 1)
                {
                    uint index = (uint)i;
                    // Icon priority: boot-and-current beats boot, which beats current, which beats
                    // a plain stored preset; btn_Ok_Click repeats the same order.
                    if (devMess.BootPreset == index && devMess.CurrentPreset == index)
                    {
                        l.ImageKey = "bootcurrent.png"; 
                    }
                    else if (devMess.BootPreset == index)
                    {
                        l.ImageKey = "boot.png"; 
                    }
                    else if (devMess.CurrentPreset == index)
                    {
                        l.ImageKey = "current.png"; 
                    }
                    else
                    {
                        l.ImageKey = "preset.png"; 
                    }
                    l.Text = i + ":" + devMess.ArchiveNames[i];
                    // Slot 1 shows a fixed text in place of its stored name.
                    if (i == 1)
                        l.Text = i + AppCommon.GetText("C0026");
                }
                else
                {
                    // An empty slot keeps the "i:" form so its number stays visible.
                    l.ImageKey = "empt.png";
                    l.Text = i + ":";
                }
                lv.Items.Add(l);
            }
           
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0)
                return;
            ListViewItem item = lv.SelectedItems[0]; 
            // Slots 0 and 1 can't be stored to; lv_SelectedIndexChanged also disables the button
            // for them.
            if (item.Name == "1" || item.Name == "0")
            {
                AppCommon.ShowTips("M0030");
                return; 
            }
            int index = int.Parse(item.Name);
            // The naming dialog gets the slot and its current name; for an empty slot the text
            // "5:" gives an empty name.
            FrmAarhivea fm = new FrmAarhivea(); 
            fm.ArcIndex = index;
            // The name is the text after "i:", colons in the name included.
            fm.ArcName = item.Text.Substring(item.Text.IndexOf(':') + 1);
            fm.ShowDialog();
            fm.Dispose();
            // Only an OK result refreshes the item: the icon is recomputed from DevMess and the
            // text rebuilt from the name the dialog returns.
            if (fm.DialogResult != DialogResult.OK)
                return; 
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (devMess.BootPreset == index &&devMess.CurrentPreset == index)
            {
                item.ImageKey = "bootcurrent.png"; 
            }
            else if (devMess.BootPreset == index)
            {
                item.ImageKey = "boot.png"; 
            }
            else if (devMess.CurrentPreset == index)
            {
                item.ImageKey = "current.png"; 
            }
            else
            {
                item.ImageKey = "preset.png"; 
            }
            item.Text = item.Name + ":" + fm.ArcName;
        }

        private void btn_Recall_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0)
                return;
            ListViewItem item = lv.SelectedItems[0]; 
            // Slot 0 can't be recalled; the button is disabled for it as well.
            if (item.Name == "0")
                return;
            int index = int.Parse(item.Name);
            
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            // Recalling an empty slot is refused with M0031.
            if (devMess.PresetFlag[index] == 0)
            {
                AppCommon.ShowTips("M0031"); 
                return; 
            }
            PresetLoadNo = index; 
            // Offline nothing is sent: the slot becomes current locally, its stored values, when
            // present, replace the current ones, and the dialog closes with OK.
            if (!devMess.Online)
            {
                devMess.CurrentPreset = (uint)PresetLoadNo; 
                if (devMess.Aarhive[PresetLoadNo] != null)
                { 
                    //使用恢复的子系统点替换当前使用的点 
                    AppCommon.TbCurrPreset(devMess, devMess.Aarhive[PresetLoadNo]);
                } 
                DialogResult = DialogResult.OK;
                Close(); 
            }
            else
            {
                // Online, the list and buttons are locked, and _loading makes
                // FrmAarhive_FormClosing refuse to close until a handler clears it.
                SetEnable(false);
                _loading = true; 
                // The progress form is hosted inside this dialog as a borderless child centred on
                // it; the other handlers find it by the control name "FrmProcess".
                FrmProcess frm = new FrmProcess(); 
                frm.ProStyle = FrmProcess.Style.ProcessBar;
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None; 
                frm.Show();
                frm.Top = (Height - frm.Height) / 2; 
                frm.Left = (Width - frm.Width) / 2; 
                Controls.Add(frm);
                frm.BringToFront(); 
                // ProMode 0 first asks for preset info and the acknowledgement handler drives the
                // rest; any other mode sends a single load frame and waits for its reply in
                // bworker.
                if (CSysMess.ProMode == 0)
                {
                    ProPresetInfoGet proPreset = new ProPresetInfoGet();
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, proPreset, (ushort)FrameTypes.FrameInfo, false); 
                    _isAddFrame = true;
                }
                else
                {
                    frm.ProStyle = FrmProcess.Style.LableText; 
                    ProPresetLoad proPresetLoad = new ProPresetLoad();
                    proPresetLoad.LoadNo = (uint)PresetLoadNo; 
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, proPresetLoad, (ushort)FrameTypes.FrameLoad, false);
                    // An acknowledgement that came before this recall (a delete, say) must not end it.
                    _loadSucce = false;
                    bworker.RunWorkerAsync();
                }
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0)
                return;
            ListViewItem item = lv.SelectedItems[0];
            if (item.Name == "0" || item.Name == "1")
            {
                AppCommon.ShowTips("M0030");
                return;
            }
            int index = int.Parse(item.Name);
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (devMess.PresetFlag[index] == 0) 
            { 
                AppCommon.ShowTips("M0031");
                return; 
            }
            if (AppCommon.ShowYesNoQuestion("M0032") != DialogResult.Yes) 
                return;
            // Deleting the boot or current slot needs a second confirmation, after which boot
            // falls back to slot 0 and current to slot 1.
            if (devMess.BootPreset == Convert.ToUInt32(index) || devMess.CurrentPreset == Convert.ToUInt32(index))
            {
                if (AppCommon.ShowYesNoQuestion("M0033") != DialogResult.Yes)
                    return; 
                devMess.BootPreset = 0; 
                devMess.CurrentPreset = 1; 
            }
            ProDelPreset proDelPreset = new ProDelPreset();
            // Local state is cleared before the delete frame is built.
            devMess.ArchiveNames[index] = "";
            devMess.Aarhive[index] = null; 
            devMess.PresetFlag[index] = 0;
            // One bit per slot: deleting slot 5 sends 1 << 5 = 32.
            proDelPreset.Valid = (uint)(1 << index);
            FrameBuild.BuildFrame(CSysMess.CurDevRow, proDelPreset, (ushort)FrameTypes.FrameDel, true);
            item.Text = index.ToString() + ":";
            item.ImageKey = "empt.png"; 
        }

        private void btn_Boot_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0)
                return;
            ListViewItem item = lv.SelectedItems[0];
            int index = int.Parse(item.Name);
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            // Slot 0 skips the empty-slot check; any other empty slot is refused with M0031.
            if (index>=1 && devMess.PresetFlag[index] == 0)
            {
                AppCommon.ShowTips("M0031");
                return;
            }

            // BootPreset changes locally first, then the boot frame carries the same slot number.
            devMess.BootPreset =(uint) index; 
           
            ProPresetLoad proPresetLoad = new ProPresetLoad(); 
            proPresetLoad.LoadNo = devMess.BootPreset;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, proPresetLoad, (ushort)FrameTypes.FrameBoot, true);
            AppCommon.ShowTips("M0034"); 
            Close(); 
        }

        /// <summary>
        /// Called for each acknowledgement the receiver raises, with the device key and an error
        /// code; the code treats any nonzero code as a refusal.
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            // Invoke needs a window handle, so acknowledgements arriving before the handle exists
            // are dropped.
            if (!IsHandleCreated)
                return;
            // In ProMode 1 the handler runs on the raising thread and only records the result;
            // bworker_RunWorkerCompleted acts on it.
            if (CSysMess.ProMode == 1)
            {
                _loadErr = err;
                _loadSucce = true;
            }
            else Invoke(new MethodInvoker(() =>
            {
                // No progress form means no ProMode 0 recall is running, so the acknowledgement is
                // ignored.
                FrmProcess frm = ((FrmProcess)Controls["FrmProcess"]); 
                if (frm == null)
                    return;
                // The device refused a frame: the recall stops and the dialog stays open.
                if (err != 0)
                {
                    frm.Close();
                    frm.Dispose();
                    _loading = false;
                    SetEnable(true);
                    AppCommon.ShowTips(AppCommon.GetText("FrmMessBox", "M0027") + CSysMess.Err[err]);
                    return;
                }
              if(_isAddFrame)
              {
                  // The preset's values replace the current ones first: the restore queue is built
                  // from them, so they are what the device writes into the slot and then loads.
                  DevMess arcMess = CSysMess.CurDevRow["mess"] as DevMess;
                  //使用恢复的子系统点替换当前使用的点
                  AppCommon.TbCurrPreset(arcMess, arcMess.Aarhive[PresetLoadNo]);
                  // The queue holds the slot's program frames followed by one load frame, and
                  // Maximum is its count plus one. Example: 3 program frames give 4 queued and
                  // Maximum 5; the info acknowledgement sends frame 1 (bar 1), the next three
                  // bring the bar to 4 with the load frame sent last, and the fifth finds the
                  // queue empty and finishes.
                  _restoreQueue = AppCommon.GetDevParam(CSysMess.CurDevRow, (ushort)FrameTypes.FramePresetProg, (byte)PresetLoadNo, false);
                  ProPresetLoad proPresetLoad = new ProPresetLoad();
                  proPresetLoad.LoadNo = (uint)PresetLoadNo;
                  DataFrame fr = FrameBuild.BuildFrame(CSysMess.CurDevRow, proPresetLoad, (ushort)FrameTypes.FrameLoad); 
                  _restoreQueue.Enqueue(fr); 
                  frm.Maximum = _restoreQueue.Count + 1; 
                  _isAddFrame = false; 
              }

                // An empty queue means the load frame was acknowledged: routing is re-initialised,
                // the slot becomes current, and _loading is cleared before Close so FormClosing
                // lets the dialog go.
                if (_restoreQueue.Count == 0) 
                {
                    frm.BarValue = frm.Maximum ; 
                    frm.Close();
                    DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess; 
                    DevHelper.InitlRoute(CSysMess.CurDevRow);
                    devMess.PresetIndex =0; 
                    devMess.CurrentPreset = (uint)PresetLoadNo;

                    OpreatCode = 1; 
                    _loading = false;
                    this.DialogResult = DialogResult.OK;
                    Close();

                    SetEnable(true); 
                }
                else
                {
                    frm.BarValue += 1; 
                    // The next frame goes to the send queue keyed by the device that acknowledged,
                    // so each reply releases exactly one frame.
                    DataSend.DevFrameList[key].Enqueue(_restoreQueue.Dequeue()); 
                }
            }));
        }

        private void bworker_DoWork(object sender, DoWorkEventArgs e)
        { 
            int i = 0; 
            // Polls every 200 ms until the acknowledgement handler sets _loadSucce, and gives up
            // after 50 ticks (10 s) without one. It never checks CancellationPending. The reported
            // value grows by one per tick, so the bar shows time passed, not real progress.
            while (true)
            {
                bworker.ReportProgress(i);
                Thread.Sleep(200); 
                if (_loadSucce || i >= 50)
                {
                    break; 
                }
                else
                {
                    i++; 
                }
            }
            // The result is the tick count; the completion handler ignores it and checks
            // _loadSucce instead.
            e.Result = i;
        }
        #region 养护串口通信读取档案 

        private void bworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        { 
            FrmProcess frm =((FrmProcess)Controls["FrmProcess"]);
            if (frm == null)
                return;
            // With the LableText style set in btn_Recall_Click, the value shown is the tick count,
            // 0 to 50.
            frm.BarValue = e.ProgressPercentage; 
        }

        private void bworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        { 
            FrmProcess frm = ((FrmProcess)Controls["FrmProcess"]);
            // Without the progress form no recall is being tracked, so the completion is ignored.
            if (frm == null)
                return;
            frm.Close(); 
            frm.Dispose();
            // No acknowledgement in time, or one with an error code: the recall failed and the
            // dialog stays open.
            if (!_loadSucce || _loadErr != 0)
            {
                _loading = false;
                SetEnable(true);
                AppCommon.ShowTips(AppCommon.GetText("FrmMessBox", "M0027") + (_loadSucce ? CSysMess.Err[_loadErr] : ""));
                return;
            }
            // Success mirrors the offline recall path, then sets OpreatCode and clears _loading
            // before closing.
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess; 
            devMess.CurrentPreset = (uint)PresetLoadNo;
            if (devMess.Aarhive[PresetLoadNo] != null)
            { 
                //使用恢复的子系统点替换当前使用的点
                AppCommon.TbCurrPreset(devMess,devMess.Aarhive[PresetLoadNo]); 
            } 
            OpreatCode = 1;
            _loading = false;
            DialogResult = DialogResult.OK; 
            Close(); 
        }

        private void FrmAarhive_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a recall runs every close request is cancelled, the title bar's included; the
            // handlers clear _loading before they call Close.
            if (_loading)
            {
                e.Cancel = true;
            }
            else
            {
                bworker.CancelAsync(); 
            }
        }
        #endregion

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            if (AppCommon.ShowYesNoQuestion("M0035") != DialogResult.Yes) 
                return;
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            bool isOpreat = false; 
            // Starts at 2 because slots 0 and 1 are protected. Unlike the load loop, this one also
            // reaches the last entry of PresetFlag, which has no list item.
            for (int i = 2; i < devMess.PresetFlag.Length ; i++)
            {
                if (devMess.PresetFlag[i] == 0)
                    continue; 
                else
                {
                    devMess.Aarhive[i] = null; 
                    devMess.ArchiveNames[i] = ""; 
                    devMess.PresetFlag[i] = 0;
                    if (i < lv.Items.Count)
                    {
                        lv.Items[i].Text = i.ToString() + ":"; 
                        lv.Items[i].ImageKey = "empt.png";
                    }
                    isOpreat = true;
                    Thread.Sleep(10); 
                }
            }
            // No frame is sent when every slot from 2 up was already empty.
            if (!isOpreat)
                return;
            ProDelPreset proDelPreset = new ProDelPreset();
            // 4294967292 is 0xFFFFFFFC: every bit set except bits 0 and 1, matching the 1 << index
            // form of btn_Delete_Click with the two protected slots left out.
            proDelPreset.Valid = 4294967292;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, proDelPreset, (ushort)FrameTypes.FrameDel,false);
            AppCommon.ShowTips("M0036"); 
        }

        private void SetEnable(bool enable)
        {
            // The whole button panel is disabled, Close included, so only the acknowledgement or
            // worker handlers can re-enable it.
            lv.Enabled = enable;
            pnl_Btn.Enabled = enable;
        }

        private void SetColor()
        {
            // Runs from the constructor after InitializeComponent, which creates the buttons.
            Color clr = ControlMess.AppColor; 
            btn_Close.BaseColor = clr;
            btn_Delete.BaseColor = clr;
            btn_Recall.BaseColor = clr;
            btn_Boot.BaseColor = clr;
            btn_Clear.BaseColor = clr;
            btn_Ok.BaseColor = clr;
        }

        private void lv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0)
                return;
            ListViewItem item = lv.SelectedItems[0];
            // Slot 0 leaves only Boot, Clear and Close usable; slot 1 adds Recall; other slots
            // also enable Store and Delete. Boot and Clear are never changed here.
            if (item.Name == "0")
            {
                btn_Delete.Enabled = false;
                btn_Recall.Enabled = false;
                btn_Ok.Enabled = false; 
            }
            else if (item.Name == "1")
            { 
                btn_Delete.Enabled = false;
                btn_Recall.Enabled = true;
                btn_Ok.Enabled = false; 
            }
            else
            {
                btn_Delete.Enabled = true;
                btn_Recall.Enabled = true;
                btn_Ok.Enabled = true; 
            }
        }
        
    }
}

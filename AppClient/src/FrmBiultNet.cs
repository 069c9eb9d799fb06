/*
 * Runs a step-by-step wizard that adds devices to the shared project table. Pages are hosted one
 * at a time inside a panel, and Back, Next, Finish and Cancel move between port selection, unit
 * selection, optional route setup and device naming. Each new device becomes a project row plus a
 * tree node, frame queue entry and editor window on the main form. Cancel rolls back rows still in
 * the Added state, while Finish accepts them. Setting a device address queues a frame, and a
 * background worker then waits up to about ten seconds for the ModAddr event, which a one-shot
 * timer handles on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevOperate;
using AppControl;
using System.Threading;
using System.Timers;
using System.ComponentModel;

namespace AppClient
{
    public  class FrmBiultNet : Win8Base
    {
        private IContainer components = null;

        /// <summary>
        /// Set by tm_Elapsed once the device confirms its new address; bworker_DoWork polls it to
        /// end the wait early, and RunWorkerCompleted reads it to tell success from timeout.
        /// </summary>
        private bool isUpdate = false;//是否已更新
        /// <summary>
        /// Main window found in Load; later tree, state and MDI-child handling assumes it was
        /// found.
        /// </summary>
        private FrmMain fmain = null;
        /// <summary>
        /// The page currently hosted in pnl; Back and Next switch on its Name.
        /// </summary>
        private Form curfrm = null;//当前显示窗口
        /// <summary>
        /// One-based page number shown in the title; AddFrm increments it, so code that goes back
        /// subtracts 2 or resets it to 0 before calling AddFrm.
        /// </summary>
        private int step = 0;//步骤
        private string stepText = "";
        private MyBaseButton btn_Cancel;
        private MyPanel pnl;
        private MyBaseButton btn_Finish;
        private MyBaseButton btn_Next;
        private MyBaseButton btn_Back;
        private MyPanel pnl_Btn;
        /// <summary>
        /// Runs the address-change wait loop off the UI thread and reports its progress to the
        /// FrmProcess overlay.
        /// </summary>
        private BackgroundWorker bworker;
        /// <summary>
        /// One-shot timer (AutoReset false, 1 ms interval, synchronised to this form), so Elapsed
        /// runs once on the UI thread after EditDeviceAddr enables it; Channel carries the device
        /// key.
        /// </summary>
        private MyTimer tm;

        public FrmBiultNet()
        {
            InitializeComponent();
            // Elapsed is raised through SynchronizingObject, so tm_Elapsed may touch controls
            // directly.
            tm.Elapsed += tm_Elapsed;
            SetColor();
        }


        /// <summary>
        /// These four values describe the device a page reports as found; Load passes them to the
        /// unit page when IsFind is true, and Next copies them back from that page.
        /// </summary>
        public BaseMode DevBaseMode { get; set; }
        public ProDevInf DevInf { get; set; }
        public string NewKey { get; set; }
        public bool IsFind { get; set; }


        private void FrmBiultNet_Load(object sender, EventArgs e)
        {
            // Subscribed while the wizard is shown; FormClosing unsubscribes, so a closed wizard is
            // neither kept alive nor called by the static event.
            DataSend.ModAddr += EditDeviceAddr;
            stepText = AppCommon.GetText("C0055");
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is FrmMain)
                {
                    fmain = frm as FrmMain;
                    break;
                }
            }
            // A found device starts straight at unit selection with its product id preselected;
            // otherwise the port page is shown first when no port is configured.
            if (IsFind)//新发现的设备
            {
                FrmSelectUnit f1 = new FrmSelectUnit();
                f1.DevBaseMode = DevBaseMode;
                f1.DevInf = DevInf;
                f1.IsFind = IsFind;
                f1.NewKey = NewKey;
                f1.SelectDevId = DevInf.ProId;//自动选择型号    
                AddFrm(f1);
            }
            else
            {
                if (CSysMess.Port == null || CSysMess.Port == "")
                {
                    AddFrm(new FrmPortSelecta());
                }
                else
                {
                    FrmSelectUnit f1 = new FrmSelectUnit();
                    AddFrm(f1);
                    if (CSysMess.SystemSet.AutoScanDevice)
                    {
                        f1.ScandDevice();//开始搜索设备
                        // All four button names are listed, so every wizard button is disabled
                        // while the scan runs.
                        SetBtnEnable("btn_Back,btn_Next,btn_Finish,btn_Cancel");
                    }
                }
            }
        }

        /// <summary>
        /// Closes and disposes whatever page the panel holds, then embeds f as a borderless child
        /// centred in the panel. Example: a 500×300 page in the 669×400 panel gets Top 50 and Left
        /// 84. The title becomes the step text, the new step number, a full-width colon and the
        /// localised page name, falling back to the form name.
        /// </summary>
        private void AddFrm(Form f)
        {
            foreach (Control c in pnl.Controls)
            {
                if (c is Form)
                {
                    Form f1 = c as Form;
                    f1.Close();
                }
                c.Dispose();

            }
            curfrm = f;
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;
            // Manual, or Mono's Show centres the page on the screen instead.
            f.StartPosition = FormStartPosition.Manual;
            f.Top = (pnl.Height - f.Height) / 2;
            f.Left = (pnl.Width - f.Width) / 2;
            step++;
            Text = stepText + step + "：" + AppCommon.GetText(f.Name, f.Name);
            pnl.Controls.Add(f);
            f.Show();
        }

        /// <summary>
        /// Disables each button in pnl_Btn whose Name occurs in namelist and enables all others.
        /// Matching is by substring containment, so "" enables every button and "btn_Back,btn_Next"
        /// disables those two only.
        /// </summary>
        public void SetBtnEnable(string namelist)
        {
            foreach (Control c in pnl_Btn.Controls)
            {
                if (namelist.Contains(c.Name))
                {
                    c.Enabled = false;
                }
                else
                {
                    c.Enabled = true;
                }
            }
        }

        /// <summary>
        /// When any project row is not in the Added state, the wizard closes without rolling
        /// anything back. Otherwise, after confirmation, each newly added device's editor window,
        /// frame queue and tree node is removed and RejectChanges drops the Added rows.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (CSysMess.ProjectDt != null && CSysMess.ProjectDt.Rows.Count > 0)
            {
                bool del = true;
                foreach (DataRow r in CSysMess.ProjectDt.Rows)//判断是新增还是更改
                {
                    if (r.RowState != DataRowState.Added)
                    {
                        del = false;
                        break;
                    }
                }
                // A row that is not Added means the table already held an accepted project, so
                // nothing is undone.
                if (del == false)
                {
                    CSysMess.IsAddNew = false;
                    CSysMess.IsEditAddr = false;
                    isUpdate = false;
                    Close();
                    return;
                }
                if (AppCommon.ShowYesNoQuestion("M0041") != DialogResult.Yes)
                {
                    return;
                }

                foreach (DataRow r in CSysMess.ProjectDt.Rows)
                {
                    if (r.RowState != DataRowState.Added)
                    {
                        continue;
                    }
                    string key1 = r["guid"].ToString();
                    foreach (Form f in fmain.MdiChildren)
                    {
                        if (f is FrmDevMode)
                        {
                            FrmDevMode frm = f as FrmDevMode;
                            if (key1 == frm.DevRow["guid"].ToString())
                            {
                                frm.Close();
                                frm.Dispose();
                                break;
                            }
                        }
                    }

                    DataSend.DevFrameList.Remove(key1);
                    fmain.tv.Nodes[key1].Remove();
                }
                // RejectChanges runs after the loop because it removes the Added rows that the
                // loop still reads guids from.
                CSysMess.ProjectDt.RejectChanges();

                // The current device row is moved to a row that survives, so later code does not
                // keep using a removed row.
                if (CSysMess.ProjectDt.Rows.Count > 0)
                {
                    CSysMess.CurDevRow = CSysMess.ProjectDt.Rows[0];
                }
            }
            CSysMess.Connected = false;
            // With no devices left, the main window's device controls are disabled.
            if (CSysMess.ProjectDt == null || CSysMess.ProjectDt.Rows.Count == 0)
            {
                fmain.SetEnable(false);
            }
            CSysMess.IsAddNew = false;
            CSysMess.IsEditAddr = false;
            isUpdate = false;
            Close();

        }

        private void btn_Back_Click(object sender, EventArgs e)
        {
            // Port selection is the first page, so Back there leaves the page and the step as they are.
            if (curfrm == null || curfrm is FrmPortSelecta) return;
            // AddFrm adds one again, so the net effect is one step back. Example: going back from
            // step 3 shows step 2.
            step -= 2;
            switch (curfrm.Name)
            {
                case "FrmSelectUnit":
                    PortHelper.CloseComPort();
                    // Returning to port selection closes the port and restarts numbering, so the
                    // port page becomes step 1.
                    step = 0;
                    AddFrm(new FrmPortSelecta());
                    break;
                case "FrmDevName":
                    DevNameBack();
                    break;
                case "FrmRoutea":
                    DevNameBack();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removes the device created for NewKey: its serial port connection, editor window, frame
        /// queue, tree node and project row. It then reopens unit selection, rescanning when
        /// auto-scan is on.
        /// </summary>
        private void DevNameBack()
        {
            PortHelper.CloseComPort();
            CSysMess.Connected = false;
            Form[] fs = fmain.MdiChildren;
            foreach (Form f in fs)
            {
                if (f is FrmDevMode)
                {
                    FrmDevMode frm = f as FrmDevMode;
                    if (frm.DevRow["guid"].ToString() == NewKey)
                    {
                        frm.Close();
                        frm.Dispose();
                    }
                }
            }

            DataSend.DevFrameList.Remove(NewKey);
            fmain.SetState(NewKey);
            fmain.tv.Nodes[NewKey].Remove();
            DataRow[] dr = CSysMess.ProjectDt.Select("guid='" + NewKey + "'");
            // Delete on an Added row removes it from the table outright; Select assumes exactly
            // one row with this guid exists.
            dr[0].Delete();
            FrmSelectUnit f1 = new FrmSelectUnit();
            AddFrm(f1);
            if (CSysMess.SystemSet.AutoScanDevice)
            {
                f1.ScandDevice();
            }

        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            if (curfrm == null) return;
            switch (curfrm.Name)
            {
                case "FrmPortSelecta":     
                    FrmPortSelecta f = curfrm as FrmPortSelecta;
                    // SetPort returning false leaves the wizard on the port page.
                    if (!f.SetPort()) return;
                    FrmSelectUnit f1 = new FrmSelectUnit();
                    AddFrm(f1);
                   
                    if (CSysMess.SystemSet.AutoScanDevice)
                    {
                        f1.ScandDevice();
                    }
                    fmain.SetStatus();
                    break; 

                case "FrmDevName":
                    FrmDevName f3 = curfrm as FrmDevName;
                    f3.SetNames();
                    fmain.SetState(f3.DevRow["guid"].ToString());//隐藏树菜单
                    DevMess dm = f3.DevRow["mess"] as DevMess;
                    // An offline device keeps its name and the wizard moves to searching for the
                    // next unit; only an online device is given a new address.
                    if (!dm.Online)
                    {
                        FrmSelectUnit f11 = new FrmSelectUnit();
                        AddFrm(f11);
                        if (CSysMess.SystemSet.AutoScanDevice)
                        {
                            f11.ScandDevice();
                        }
                        fmain.SetStatus();
                        break;
                    }
                  
                    if (AppCommon.ShowYesNoQuestion("M0042") != DialogResult.Yes) return;
                    CSysMess.IsEditAddr = true;
                    // The random address is written to the row now; tm_Elapsed later copies it
                    // into the device's runtime info when the device confirms.
                    int addr = CCommon.GetRandomNum();
                    ProDevAddr da = new ProDevAddr();
                    da.Addr = (ushort)addr;
                    f3.DevRow["addr"] =addr;
                    string key = f3.DevRow["guid"].ToString();
                    // The send thread takes no frame while the device's pending frames are cleared
                    // and the address-change frame is queued, so no old frame goes out ahead of it.
                    // It still reads the port, so the frame in flight is answered or times out in
                    // the 500 ms. The lock is released even if building the frame throws.
                    lock (DataSend.DevFrameList)
                    {
                        if (DataSend.DevFrameList.ContainsKey(key))
                        {
                            DataSend.DevFrameList[f3.DevRow["guid"].ToString()].Clear();
                        }
                        Thread.Sleep(500);
                        FrameBuild.EditDevAddr(f3.DevRow, da);
                    }
                    // A progress overlay is laid over the form, and both panels are disabled until
                    // bworker_RunWorkerCompleted closes it and enables them again.
                    FrmProcess p = new FrmProcess();
                    p.ProStyle =FrmProcess.Style.LableText;
                    p.TopLevel = false;
                    p.FormBorderStyle = FormBorderStyle.None;
                    Controls.Add(p);
                    p.Show();
                    p.Top = (Height - p.Height) / 2;
                    p.Left = (Width - p.Width) / 2;
                    p.BringToFront();
                    pnl.Enabled = false;
                    pnl_Btn.Enabled = false;
                    bworker.RunWorkerAsync();
                    break;                  
               
                case "FrmSelectUnit":
                    FrmSelectUnit f2 = curfrm as FrmSelectUnit;
                    DevBaseMode = f2.DevBaseMode;
                    DevInf = f2.DevInf;
                    NewKey = f2.NewKey;
                    // An empty key means the unit page supplied none, so a fresh key is generated.
                    if (NewKey == "")
                    {
                        NewKey = CCommon.BuiltNewKey();
                    }
                    // Both the module table and the default-value table must hold the selected
                    // product id, because AddNewDevice indexes both directly.
                    if (!CSysMess.ModuleDt.ContainsKey(f2.SelectDevId)||!CSysMess.DefValueDt.ContainsKey(f2.SelectDevId))
                    {
                        AppCommon.ShowTips("M0043");
                        return;
                    }
                    DataRow r = AddNewDevice(NewKey, f2.SelectDevId, f2.SelectUint, fmain);
                    // Null means AddNewDevice rejected a duplicate guid or CPU id and has already
                    // shown the message.
                    if (r == null) return;
                    
                    if (f2.ShowRoute)
                    {
                        FrmRoutea f21 = new FrmRoutea();
                        f21.DevRow = r;
                        f21.Text = f2.SelectUint + " " + f21.Text;
                        AddFrm(f21);  
                    }
                    else
                    {
                        FrmDevName f31 = new FrmDevName();
                        f31.DevRow = r;
                        AddFrm(f31);
                        fmain.SetStatus();
                    }
                    if(CSysMess.SystemSet.AutoScanDevice)
                    {
                         // With auto-scan on, Finish is disabled while the route or naming page is
                         // shown; the route step's Next enables all buttons again.
                         SetBtnEnable("btn_Finish");
                    }                  
                    break;

                case "FrmRoutea":
                    FrmRoutea f22 = curfrm as FrmRoutea;
                    f22.SetRoute();
                    FrmDevName f32 = new FrmDevName();
                    f32.DevRow = f22.DevRow;
                    AddFrm(f32);
                    fmain.SetStatus();
                    SetBtnEnable("");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Accepting changes turns the new rows from Added into Unchanged, so a later Cancel will
        /// no longer roll them back.
        /// </summary>
        private void btn_Finish_Click(object sender, EventArgs e)
        {
            if (CSysMess.ProjectDt == null || CSysMess.ProjectDt.Rows.Count == 0)
            {
                AppCommon.ShowTips("M0044");
                return;
            }
            CSysMess.ProjectDt.AcceptChanges();
            CSysMess.IsAddNew = false;
            CSysMess.IsEditAddr = false;
            isUpdate = false;
            DialogResult = DialogResult.OK;
            Close();

        }


        /// <summary>
        /// Builds and inserts a project row for a new device and prepares its runtime DevMess.
        /// Requires DevInf to be set, since its ProId decides whether the device was found on the
        /// bus (non-zero) or added by hand. Returns null after showing a tip if the guid already
        /// exists, or if a found device's CPU id is already in the table.
        /// </summary>
        private DataRow AddNewDevice(string newKey, uint devId, string devUint, FrmMain f)
        {
            if (CSysMess.ProjectDt != null)
            {
                DataRow[] r = CSysMess.ProjectDt.Select("guid='" + newKey + "'");//guid相同
                if (r.Length > 0)
                {
                    AppCommon.ShowTips ("M0045");
                    return null;
                }
                if (DevInf.ProId != 0)//自动发现的，重复添加检验
                {
                    DataRow[] r1 = CSysMess.ProjectDt.Select("cpuid='" + DevInf.CpuId + "'");//是否重复添加
                    if (r1.Length > 0)
                    {
                        AppCommon.ShowTips ("M0046");
                        return null;
                    }                    
                }
            }

            if (CSysMess.ProjectDt == null)
            {
                DevHelper.InlitTable();
            }
           // Marks a pending addition; Finish, Cancel and tm_Elapsed clear the flag again.
           CSysMess.IsAddNew = true;         
           DataRow row = CSysMess.ProjectDt.NewRow();
           row["guid"] = newKey;
           row["proid"] = devId;
           // AutoId supplies the next sequence number for the "xh" column, and the default name is
           // built from it.
           row["xh"] = CCommon.AutoId("", 0, "xh", CSysMess.ProjectDt);
           row["addr"] = 0;
           row["cpuid"] = 0;
           row["devname"] = "Device " + row["xh"];
           row["unit"] = devUint;
           row["dt"] = CSysMess.ModuleDt[devId];
           row["defdt"] = CSysMess.DefValueDt[devId];
           DevMess mess= DevHelper.InlitDevMess(CSysMess.ModuleDt[devId], CSysMess.DefValueDt[devId],row);

           // Only a found device starts online, with its base mode, info and CPU id; a hand-added
           // device keeps CPU id 0.
           if (DevInf.ProId != 0)//自动搜索的设备
           {     
                mess.Online = true;
                mess.BaseMode = DevBaseMode;
                mess.DevInf = DevInf;
                CSysMess.Connected = true;
                row["cpuid"] = DevInf.CpuId.ToString ();
           }
           row["mess"] = mess;
           DevHelper.InitlRoute(row);//初始化路由表

           //设备模块参数                      
           List<int> eqShowNum = new List<int>();
           string inGains = "";
           // For each input channel this records its PEQ band count and allocates preset storage
           // of EqPresetCount × InPeqCount bands plus preset names. The gain string holds one
           // "key," entry per channel joined by ';'. Example: inputs In1 and In2 give "In1,;In2,".
           foreach (string key in mess.InputNames.Keys)
           {
               string ckey1 = key.ToString();
               inGains += ckey1 + ",;";
               eqShowNum.Add(mess.PeqList[ckey1].Length);
               ProPeq[,] peqs1 = new ProPeq[CSysMess.EqPresetCount, mess.InPeqCount];
               mess.EqPreset.Add(ckey1, peqs1);
               string[] preName1 = new string[CSysMess.EqPresetCount];
               mess.EqPresetNames.Add(ckey1, preName1);
           }
           row["eqshownum"] = eqShowNum;
           row["ingains"] = inGains.TrimEnd(';');
           string  outGains = "";
           // Output channels get the same EQ presets sized by OutPeqCount, plus one high-pass and
           // one low-pass filter slot per preset.
           foreach (string key in mess.OutputNames.Keys)
           {
               string ckey1 = key.ToString();
               outGains += ckey1 + ",;";
               ProPeq[,] peqs1 = new ProPeq[CSysMess.EqPresetCount, mess.OutPeqCount];
               mess.EqPreset.Add(ckey1, peqs1);
               ProHlpf[] hpfs = new ProHlpf[CSysMess.EqPresetCount];
               mess.HpfPreset.Add(ckey1, hpfs);
               ProHlpf[] lpfs = new ProHlpf[CSysMess.EqPresetCount];
               mess.LpfPreset.Add(ckey1, lpfs);
               string[] preName1 = new string[CSysMess.EqPresetCount];
               mess.EqPresetNames.Add(ckey1, preName1);
           }
           row["outgains"] = outGains.TrimEnd(';');
           // The row is added before the archive is built and the tree is initialised, so those
           // calls see it as the current device row.
           CSysMess.ProjectDt.Rows.Add(row);
           CSysMess.CurDevRow = row;
            //获取存档信息
           DevArchive arc = AppCommon.BuildArchive(row);
           // Archive slot 1 is filled with the default state and flagged in the 32-entry preset
           // flag array; other slots stay empty.
           mess.Aarhive[1] = arc;
           mess.ArchiveNames[1] = "Default";
           mess.PresetFlag = new byte[32];
           mess.PresetFlag[1] = 1;
           f.SetEnable(true);
           f.InitiTree(row);
           f.SetState(newKey);
           AppCommon.InilitiEqForm(row);//初始化界面参数
           return row;
        }

        //修改地址   
        public  void EditDeviceAddr(string key)
        {
            
            if (this.IsHandleCreated)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    tm.Channel = key;
                    tm.Enabled = true;    
                });
            }  
        }

        /// <summary>
        /// Polls isUpdate every 200 ms. Without confirmation the loop ends when index passes 50, so
        /// the result is 51 after roughly 10 seconds; with confirmation it ends with the count
        /// reached at that point.
        /// </summary>
        private void bworker_DoWork(object sender, DoWorkEventArgs e)
        {
            int index =0;
            while (true) 
            {
                if (isUpdate) break;
                if (index > 50) break; 
                index++;
                bworker.ReportProgress(index);
                Thread.Sleep(200); 
            }
            bworker.ReportProgress(index);
            e.Result = index;
        }

        private void bworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            FrmProcess f =Controls["FrmProcess"] as FrmProcess;
            if (f == null) return;
            f.BarValue = e.ProgressPercentage;
        }

        /// <summary>
        /// A result of 50 or more without confirmation counts as failure: the device is marked
        /// offline, its address reset to 0 and a tip shown. In either case the tree state is
        /// refreshed and the overlay is removed.
        /// </summary>
        private void bworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result == null) return;
            int index = int.Parse(e.Result.ToString());
            if (index >= 50&&!isUpdate)
            {
                DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
                mess.Online = false;
                CSysMess.CurDevRow["addr"] =0;
                AppCommon.ShowTips("M0047");
            }
            fmain.SetState(CSysMess.CurDevRow["guid"].ToString());
            FrmProcess f =Controls["FrmProcess"] as FrmProcess;
            if (f == null) return;
            f.Close();
            f.Dispose();
            pnl.Enabled = true;
            pnl_Btn.Enabled = true;
        }

        /// <summary>
        /// Acts only when the naming page is current and its device key matches the timer's
        /// channel. Any other page makes the cast yield null, and the resulting exception is caught
        /// and disables the timer.
        /// </summary>
        private void tm_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                FrmDevName f = curfrm as FrmDevName;
                if (f.DevRow["guid"].ToString() != tm.Channel) return;
                ushort addr = (ushort)f.DevRow["addr"];
                DevMess mess= f.DevRow["mess"] as DevMess;
                mess.DevInf.DevAddr = addr;
                mess.BaseMode.DevAddr = addr;
                // Setting isUpdate makes the worker's loop exit on its next poll, so completion
                // treats the change as successful.
                isUpdate = true;
                // Declining finishes the wizard and commits the rows; accepting restarts at unit
                // selection for another device, with step reset so that page is step 1.
                if (AppCommon.ShowYesNoQuestion("M0048") != DialogResult.Yes)
                {
                    CSysMess.ProjectDt.AcceptChanges();
                    DialogResult = DialogResult.OK;
                    Close();
                    CSysMess.IsAddNew = false;
                    CSysMess.IsEditAddr = false;
                    return;
                }
                CSysMess.IsAddNew = false;
                CSysMess.IsEditAddr = false;
                step = 0;
                FrmSelectUnit f1 = new FrmSelectUnit();
                AddFrm(f1);
                if (CSysMess.SystemSet.AutoScanDevice)
                {
                    f1.ScandDevice();
                }
                SetBtnEnable("");
                tm.Enabled = false;       
            }
            catch
            {
                tm.Enabled = false;       
            }
        }

        /// <summary>
        /// Removing the handler keeps the static event from calling into the closed form.
        /// </summary>
        private void FrmBiultNet_FormClosing(object sender, FormClosingEventArgs e)
        {
            bworker.CancelAsync();
            DataSend.ModAddr -= EditDeviceAddr;
        }

        public void SetColor()
        {
            Color c = ControlMess.AppColor;
            btn_Back.BaseColor = c;
            btn_Next.BaseColor = c;
            btn_Finish.BaseColor = c;
            btn_Cancel.BaseColor = c;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four wizard buttons in a bottom panel, the page panel filling the rest of
        /// the form, the worker with progress and cancellation enabled, and the one-shot timer, and
        /// wires up their events together with Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBiultNet));
            btn_Cancel = new MyBaseButton();
            pnl = new MyPanel();
            btn_Finish = new MyBaseButton();
            btn_Next = new MyBaseButton();
            btn_Back = new MyBaseButton();
            pnl_Btn = new MyPanel();
            bworker = new BackgroundWorker();
            tm = new MyTimer();
            pnl_Btn.SuspendLayout();
            ((ISupportInitialize)tm).BeginInit();
            SuspendLayout();
            // 
            // btn_Cancel
            // 
            btn_Cancel.Location = new Point(471, 14);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.RoundStyle = RoundStyle.None;
            btn_Cancel.ShowNice = true;
            btn_Cancel.Size = new Size(75, 23);
            btn_Cancel.TabIndex = 3;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += new EventHandler(btn_Cancel_Click);
            // 
            // pnl
            // 
            pnl.Border3DStyle = MyPanel.BorderMode.All;
            pnl.BorderColor = Color.FromArgb(180, 180, 180);
            pnl.Dock = DockStyle.Fill;
            pnl.Location = new Point(8, 25);
            pnl.MouseWheelScroll = true;
            pnl.Name = "pnl";
            pnl.Padding = new Padding(2);
            pnl.Size = new Size(669, 400);
            pnl.TabIndex = 4;
            // 
            // btn_Finish
            // 
            btn_Finish.Location = new Point(355, 14);
            btn_Finish.Name = "btn_Finish";
            btn_Finish.RoundStyle = RoundStyle.None;
            btn_Finish.ShowNice = true;
            btn_Finish.Size = new Size(75, 23);
            btn_Finish.TabIndex = 5;
            btn_Finish.Text = "Finish";
            btn_Finish.UseVisualStyleBackColor = true;
            btn_Finish.Click += new EventHandler(btn_Finish_Click);
            // 
            // btn_Next
            // 
            btn_Next.Location = new Point(239, 14);
            btn_Next.Name = "btn_Next";
            btn_Next.RoundStyle = RoundStyle.None;
            btn_Next.ShowNice = true;
            btn_Next.Size = new Size(75, 23);
            btn_Next.TabIndex = 6;
            btn_Next.Text = "Next";
            btn_Next.UseVisualStyleBackColor = true;
            btn_Next.Click += new EventHandler(btn_Next_Click);
            // 
            // btn_Back
            // 
            btn_Back.Location = new Point(123, 14);
            btn_Back.Name = "btn_Back";
            btn_Back.RoundStyle = RoundStyle.None;
            btn_Back.ShowNice = true;
            btn_Back.Size = new Size(75, 23);
            btn_Back.TabIndex = 7;
            btn_Back.Text = "Back";
            btn_Back.UseVisualStyleBackColor = true;
            btn_Back.Click += new EventHandler(btn_Back_Click);
            // 
            // pnl_Btn
            // 
            pnl_Btn.Border3DStyle = MyPanel.BorderMode.Top;
            pnl_Btn.BorderColor = Color.FromArgb(180, 180, 180);
            pnl_Btn.Controls.Add(btn_Back);
            pnl_Btn.Controls.Add(btn_Next);
            pnl_Btn.Controls.Add(btn_Finish);
            pnl_Btn.Controls.Add(btn_Cancel);
            pnl_Btn.Dock = DockStyle.Bottom;
            pnl_Btn.Location = new Point(8, 425);
            pnl_Btn.MouseWheelScroll = true;
            pnl_Btn.Name = "pnl_Btn";
            pnl_Btn.Padding = new Padding(0);
            pnl_Btn.Size = new Size(669, 50);
            pnl_Btn.TabIndex = 5;
            // 
            // bworker
            // 
            bworker.WorkerReportsProgress = true;
            bworker.WorkerSupportsCancellation = true;
            bworker.DoWork += new DoWorkEventHandler(bworker_DoWork);
            bworker.ProgressChanged += new ProgressChangedEventHandler(bworker_ProgressChanged);
            bworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bworker_RunWorkerCompleted);
            // 
            // tm
            // 
            tm.AutoReset = false;
            tm.Channel = null;
            tm.EqIndex = 0;
            tm.HlpfType = "0";
            tm.Interval = 1D;
            tm.SynchronizingObject = this;
            tm.Tag = null;
            // 
            // FrmBiultNet
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 240, 240);
            BorderWidth = 8;
            CanResize = false;
            CaptionHeight = 25;
            ClientSize = new Size(685, 483);
            ControlBox = false;
            ControlBoxOffset = new Point(8, 0);
            Controls.Add(pnl);
            Controls.Add(pnl_Btn);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmBiultNet";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Create network";
            FormClosing += new FormClosingEventHandler(FrmBiultNet_FormClosing);
            Load += new EventHandler(FrmBiultNet_Load);
            pnl_Btn.ResumeLayout(false);
            ((ISupportInitialize)tm).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

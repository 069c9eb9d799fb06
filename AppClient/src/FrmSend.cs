/*
 * Pushes stored settings to the online units the user picks. On load, each online unit in
 * CSysMess.ProjectDt becomes a checkbox named by its guid, and the send button queues the checked
 * guids. SendSetting turns one unit's DevMess into an ordered queue of frames in TempDic.
 * SendForAck runs on each acknowledgement from DataReceive and moves one frame into
 * DataSend.DevFrameList per ack. When every queue is empty it starts the next guid, or closes with
 * OK once none remain; send, keys and TempDic are shared by the click and ack handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;
using AppControl;

namespace AppClient
{
    public partial class FrmSend : Win8Base
    {
        private MyBaseButton btn_SelectAll;
        private MyBaseButton btn_SendSettings;
        private MyPanel pnl;
        private MyPanel myPanel1;
        private PictureBox pictureBox1;
        private RichTextBox txt;
        private MyProgressBar pBar;
        private MyLine myLine1;
        private MyBaseButton btn_JustCennect;
        private MyPanel pnl_dev;

        /// <summary>
        /// Stays false until the first unit's frames are queued, so SendForAck ignores
        /// acknowledgements that arrive earlier; once set it is never reset in this form.
        /// </summary>
        private bool send = false;
        /// <summary>
        /// Select All toggle state: false means the next click checks every box and paints the
        /// button selectColor, true means it unchecks them and restores normalColor.
        /// </summary>
        private bool selectAll = false;
        private Color selectColor = Color.FromArgb(50, 208, 50);
        private Color normalColor = Color.FromArgb(128, 208, 255);
        /// <summary>
        /// Guids of checked units still waiting to be sent; the unit currently being sent has
        /// already been dequeued.
        /// </summary>
        private Queue<string> keys = new Queue<string>();
        /// <summary>
        /// Per-unit frame queues keyed by guid, filled by AddFrame in send order and drained one
        /// frame per acknowledgement. An emptied queue keeps its key, so a later AddFrame for the
        /// same guid appends to that same queue.
        /// </summary>
        private Dictionary<string, Queue<DataFrame>> TempDic = new Dictionary<string, Queue<DataFrame>>();

        public FrmSend()
        {
            InitializeComponent();
        }

        private void FrmSend_Load(object sender, EventArgs e)
        {
            // Subscribed while the dialog is shown; FrmSend_FormClosed unsubscribes, so a closed
            // dialog is neither kept alive nor called by the static event.
            DataReceive.RecAckEvents += new DataReceive.AckEvents(SendForAck);
            SetColor();
            pnl_dev.Controls.Clear();
            int iIndex = 0;
            // Only rows that are not deleted and whose device reports Online get a checkbox;
            // reading the fields of a deleted DataRow would throw.
            foreach (DataRow dr in CSysMess.ProjectDt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                DevMess mess = dr["mess"] as DevMess;
                if (!mess.Online)
                    continue;
                string key = dr["guid"].ToString();
                MyCheckBox cb = new MyCheckBox();
                // The checkbox Name carries the row's guid, which btn_SendCurrent_Click later
                // queues and looks up again with ProjectDt.Select.
                cb.Name = key;
                string strText = dr["devname"].ToString();
                if (strText.Length > 20) strText = strText.Substring(0, 20);
                cb.Text = strText;
                // The unit that is current in CSysMess starts checked, so a plain Send Settings
                // click targets just that unit.
                if (key == CSysMess.CurDevRow["guid"].ToString())
                    cb.Checked = true;
                else
                    cb.Checked = false;
                // Two columns with 20 pixels per row. For example, index 3 gives row 1 in the odd
                // column, so on the 314-pixel panel it lands at (162, 30).
                int row = iIndex / 2;
                if (iIndex % 2 == 0)
                {
                    cb.Location = new Point(5, 10 + row * 20);
                }
                else
                {
                    cb.Location = new Point(pnl_dev.Width / 2 + 5, 10 + row * 20);
                }
                pnl_dev.Controls.Add(cb);
                iIndex++;
            }

        }

        private void btn_SenAll_Click(object sender, EventArgs e)
        {
            SendSetting(CSysMess.ProjectDt.Rows[0]);
            send = true;
        }

        /// <summary>
        /// Sends to each checked unit in turn. The controls are disabled and the checked guids
        /// queued, but only the first unit is started here; SendForAck starts each following one
        /// once all frame queues are empty.
        /// </summary>
        private void btn_SendCurrent_Click(object sender, EventArgs e)
        {
            SetEnable(false);
            foreach (Control c in pnl_dev.Controls)
            {
                if (!(c is MyCheckBox))
                    continue;
                MyCheckBox cb = c as MyCheckBox;
                if (!cb.Checked)
                    continue;
                keys.Enqueue(cb.Name);
            }
            // With nothing checked, a tip is shown and the controls are enabled again before
            // returning.
            if (keys.Count == 0)
            {
                AppCommon.ShowTips("M0029");
                SetEnable(true);
                return;
            }
            DataRow[] drs = CSysMess.ProjectDt.Select("guid='" + keys.Dequeue() + "'");
            DevMess mess = drs[0]["mess"] as DevMess;
            // An offline first unit aborts the whole run; the remaining keys are dropped, so the
            // next click starts again from the checked units.
            if (!mess.Online)
            {
                txt.Text = AppCommon.GetText("C0015") + " <ID:" + drs[0]["addr"] + "> " + drs[0]["devname"] + " " + drs[0]["unit"];
                keys.Clear();
                SetEnable(true);
                return;
            }
            // send is raised after the frames are queued; from then on each acknowledgement moves
            // one frame toward the device.
            SendSetting(drs[0]);
            send = true;
        }

        private void FrmSend_FormClosed(object sender, FormClosedEventArgs e)
        {
            DataReceive.RecAckEvents -= new DataReceive.AckEvents(SendForAck);
        }

        private void btn_JustCennect_Click(object sender, EventArgs e)
        {
            // Closes with DialogResult.OK and sends nothing, the same result a completed send ends
            // with.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds the full frame sequence for one unit and queues it in TempDic under its guid,
        /// without transmitting anything itself. The order is: delete stored archives, rewrite each
        /// stored archive from index 2 up, load the boot preset, then send the live parameters.
        /// </summary>
        private void SendSetting(DataRow dr)
        {
            DevMess mess = dr["mess"] as DevMess;
            txt.Text = ("<ID:" + dr["addr"] + "> " + dr["devname"] + " " + dr["unit"] + " Sending...");
            pBar.Value = 0;
            string key = dr["guid"].ToString();
            //删除ARCHIVE 2-127
            ProDelPreset del = new ProDelPreset();
            // Evaluates to 0xFFFFFFFC: every bit set except bits 0 and 1, which matches the
            // archive loop below starting at index 2.
            del.Valid = ~(0x00000001u << 0) & ~(0x00000001u << 1);
            DataFrame delf = FrameBuild.BuildFrame(dr, del, (ushort)FrameTypes.FrameDel);
            AddFrame(key, delf);

            //保存Archive参数
            for (int p = 2; p < mess.Aarhive.Length; p++)
            {
                // Empty archive slots are skipped and get no copy, parameter or save frames.
                if (mess.Aarhive[p] == null) continue;

                // Each archive is framed by two copy frames built from this same ProPresetCopy
                // object: SaveFlag 0x01 before its parameters and 0x02 after the save request.
                ProPresetCopy pc = new ProPresetCopy();
                pc.PresetNo = (uint)p;
                pc.SaveFlag = 0x01;
                DataFrame pcopyf = FrameBuild.BuildFrame(dr, pc, (ushort)FrameTypes.FrameCopy);
                AddFrame(key, pcopyf);

                // Per-output lists are indexed from 0 to OutputNum-1, so each must hold at least
                // OutputNum entries; OutPeqList is a two-dimensional array of output by band.
                for (int i = 0; i < mess.OutputNum; i++)
                {
                    DataFrame outBypassf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].ClipBypassList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, outBypassf);
                    DataFrame outClipf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].ClipList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, outClipf);
                    // Compressor frames are sent only when this archive has a non-empty CompList;
                    // the same test guards InDelayList for the inputs.
                    if (mess.Aarhive[p].CompList != null && mess.Aarhive[p].CompList.Length > 0)
                    {
                        DataFrame outCompf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].CompList[i], (ushort)FrameTypes.FrameProg);
                        AddFrame(key, outCompf);
                    }
                    DataFrame outHpff = FrameBuild.BuildFrame(dr, mess.Aarhive[p].HpfList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, outHpff);
                    DataFrame outLpff = FrameBuild.BuildFrame(dr, mess.Aarhive[p].LpfList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, outLpff);
                    DataFrame outDelayf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].OutDelayList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, outDelayf);
                    DataFrame outGainf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].OutGainList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, outGainf);
                    for (int j = 0; j < mess.OutPeqCount; j++)
                    {
                        DataFrame outPeqf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].OutPeqList[i, j], (ushort)FrameTypes.FrameProg);
                        AddFrame(key, outPeqf);
                    }
                }
                for (int i = 0; i < mess.InputNum; i++)
                {
                    DataFrame inBypassf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].NgBypassList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, inBypassf);
                    DataFrame inNgf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].NoiseGateList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, inNgf);
                    if (mess.Aarhive[p].InDelayList != null && mess.Aarhive[p].InDelayList.Length > 0)
                    {
                        DataFrame inDelayf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].InDelayList[i], (ushort)FrameTypes.FrameProg);
                        AddFrame(key, inDelayf);
                    }
                    DataFrame inGainf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].InGainList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, inGainf);
                    for (int j = 0; j < mess.InPeqCount; j++)
                    {
                        DataFrame inPeqf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].InPeqList[i, j], (ushort)FrameTypes.FrameProg);
                        AddFrame(key, inPeqf);
                    }
                }
                // Mixer entries are not tied to the channel counts; every element of MixerList is
                // sent.
                for (int i = 0; i < mess.Aarhive[p].MixerList.Length; i++)
                {
                    DataFrame meterf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].MixerList[i], (ushort)FrameTypes.FrameProg);
                    AddFrame(key, meterf);
                }
                // The pink, sine and white generator frames go out only for archives that have
                // input modes.
                if (mess.Aarhive[p].InputModeList != null && mess.Aarhive[p].InputModeList.Length > 0)
                {
                    for (int i = 0; i < mess.Aarhive[p].InputModeList.Length; i++)
                    {
                        DataFrame meterf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].InputModeList[i], (ushort)FrameTypes.FrameProg);
                        AddFrame(key, meterf);
                    }
                    DataFrame pinkf = FrameBuild.BuildFrame(dr, mess.Aarhive[p].DevPinkNoise, (ushort)FrameTypes.FrameProg);
                    AddFrame(key, pinkf);
                    DataFrame sinef = FrameBuild.BuildFrame(dr, mess.Aarhive[p].DevSineWave, (ushort)FrameTypes.FrameProg);
                    AddFrame(key, sinef);
                    DataFrame whitef = FrameBuild.BuildFrame(dr, mess.Aarhive[p].DevWhiteNoise, (ushort)FrameTypes.FrameProg);
                    AddFrame(key, whitef);
                }
                ProPresetSave sp = new ProPresetSave();
                sp.PresetNo = (uint)p;
                // Names are padded with spaces to 20 characters, so "Live" becomes "Live" plus 16
                // spaces; PadRight leaves longer names at their full length.
                sp.PresetName = mess.ArchiveNames[p].PadRight(20, ' ').ToCharArray();
                DataFrame savef = FrameBuild.BuildFrame(dr, sp, (ushort)FrameTypes.FrameReq);
                AddFrame(key, savef);
              
                pc.SaveFlag = 0x02;
                DataFrame pcopyf2 = FrameBuild.BuildFrame(dr, pc, (ushort)FrameTypes.FrameCopy);
                AddFrame(key, pcopyf2);

            }
            //调出当前设置的ARCHIVE
            ProPresetLoad load = new ProPresetLoad();
            // After all archives are stored, the unit is told to load its boot preset before the
            // live values are sent.
            load.LoadNo = mess.BootPreset;
            DataFrame loadf = FrameBuild.BuildFrame(dr, load, (ushort)FrameTypes.FrameBoot);
            AddFrame(key, loadf);
            
            //发送其他信息
            foreach (string s in mess.ClipBypassList.Keys)
            {
                DataFrame outBypassf = FrameBuild.BuildFrame(dr, mess.ClipBypassList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, outBypassf);
            }
            foreach (string s in mess.ClipList.Keys)
            {
                DataFrame outClipf = FrameBuild.BuildFrame(dr, mess.ClipList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, outClipf);
            }
            foreach (string s in mess.CompList.Keys)
            {
                DataFrame outCompf = FrameBuild.BuildFrame(dr, mess.CompList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, outCompf);
            }
            foreach (string s in mess.DelayList.Keys)
            {
                DataFrame outDelayf = FrameBuild.BuildFrame(dr, mess.DelayList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, outDelayf);
            }
            foreach (string s in mess.GainList.Keys)
            {
                DataFrame outGainf = FrameBuild.BuildFrame(dr, mess.GainList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, outGainf);
            }
            foreach (string s in mess.HpfList.Keys)
            {
                DataFrame outHpff = FrameBuild.BuildFrame(dr, mess.HpfList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, outHpff);
            }
            foreach (string s in mess.LpfList.Keys)
            {
                DataFrame outLpff = FrameBuild.BuildFrame(dr, mess.LpfList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, outLpff);
            }
            foreach (string s in mess.MixerList.Keys)
            {
                DataFrame outMixerf = FrameBuild.BuildFrame(dr, mess.MixerList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, outMixerf);
            }
            foreach (string s in mess.NgBypassList.Keys)
            {
                DataFrame inBypassf = FrameBuild.BuildFrame(dr, mess.NgBypassList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, inBypassf);
            }
            foreach (string s in mess.NoiseGateList.Keys)
            {
                DataFrame inNgf = FrameBuild.BuildFrame(dr, mess.NoiseGateList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, inNgf);
            }
            // PeqList maps each key to an array of bands, and each band gets its own frame.
            foreach (string s in mess.PeqList.Keys)
            {
                ProPeq[] eqs = mess.PeqList[s];
                foreach (ProPeq eq in eqs)
                {
                    DataFrame inPeqf = FrameBuild.BuildFrame(dr, eq, (ushort)FrameTypes.FrameProg);
                    AddFrame(key, inPeqf);
                }

            }
            foreach (string s in mess.InputModeList.Keys)
            {
                DataFrame inGeneratef = FrameBuild.BuildFrame(dr, mess.InputModeList[s], (ushort)FrameTypes.FrameProg);
                AddFrame(key, inGeneratef);
            }
            // As with archives, the generator frames follow only when input modes exist.
            if(mess.InputModeList.Keys.Count>0)
            {
                DataFrame pinkf = FrameBuild.BuildFrame(dr, mess.DevPinkNoise, (ushort)FrameTypes.FrameProg);
                AddFrame(key, pinkf);
                DataFrame sinef = FrameBuild.BuildFrame(dr, mess.DevSineWave, (ushort)FrameTypes.FrameProg);
                AddFrame(key, sinef);
                DataFrame whitef = FrameBuild.BuildFrame(dr, mess.DevWhiteNoise, (ushort)FrameTypes.FrameProg);
                AddFrame(key, whitef);
            }

            // The progress bar runs from 0 to the number of frames queued for this unit; for
            // example, 1,200 frames give a maximum of 1,200. TempDic[key] is always present here
            // because the delete frame was added first.
            pBar.Maximum = TempDic[key].Count;
            //发送个无济于事的数据包 解决第一次发送数据的问题
            FrameBuild.BuildFrame(dr, mess.GainList["In0"], (ushort)FrameTypes.FrameProg,false);
        }

        /// <summary>
        /// Creates the guid's queue on first use and appends to it afterwards, so frames leave in
        /// the order SendSetting adds them.
        /// </summary>
        private void AddFrame(string key,DataFrame data)
        {
            if (!TempDic.ContainsKey(key))
            {
                Queue<DataFrame> queue = new Queue<DataFrame>();
                queue.Enqueue(data);
                TempDic.Add(key, queue);
            }
            else
            {
                TempDic[key].Enqueue(data);
            }
        }

        /// <summary>
        /// Runs for each acknowledgement raised by DataReceive. A nonzero err shows the matching
        /// CSysMess.Err text and the unit's details, but the send carries on with the next frame.
        /// </summary>
        private void SendForAck(string key, uint err)
        {
            // Invoke needs a window handle and runs the body on the UI thread; the empty catch
            // discards any failure of that call.
            if (!this.IsHandleCreated) return;
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    if (!send) return;
                    DataRow[] dr = CSysMess.ProjectDt.Select("guid='" + key + "'");
                    if (err != 0)
                    { 
                     txt.Text=(CSysMess.Err[err] + "\n<ID:" + dr[0]["addr"] + "> " + dr[0]["devname"] + " " + dr[0]["unit"]);
                    }
                  
                    if (!TempDic.ContainsKey(key)) return;
                    Queue<DataFrame> queue = TempDic[key];
                    if (queue == null || queue.Count == 0)
                        return;
                    // One acknowledgement releases exactly one frame for the acknowledging unit
                    // into DataSend.DevFrameList.
                    DataSend.DevFrameList[key].Enqueue(queue.Dequeue());
                    // Completion requires every queue in TempDic to be empty, not just this
                    // unit's.
                    bool allhasSend = true;
                    foreach (string s in TempDic.Keys)
                    {
                        Queue<DataFrame> q = TempDic[s];
                        if (q.Count > 0)
                        {
                            allhasSend = false;
                            break;
                        }
                    }
                    // With N frames, the first N-1 acknowledgements leave frames pending and add 1
                    // each. The Nth releases the last frame and lands here, where the bar is
                    // either filled to its maximum or reset for the next unit.
                    if (allhasSend)
                    { 
                        if (keys.Count == 0)
                        {
                            pBar.Value = pBar.Maximum;
                            SetEnable(true);
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            // The next unit is started from the queue; when keys is empty at a
                            // later completion, the dialog closes with OK.
                            string tempKey = keys.Dequeue();
                            DataRow[] drs= CSysMess.ProjectDt.Select("guid='" + tempKey + "'");
                            DevMess mess = drs[0]["mess"] as DevMess;
                            // An offline unit never acks, so it ends the run as an offline first
                            // unit does.
                            if (!mess.Online)
                            {
                                txt.Text = AppCommon.GetText("C0015") + " <ID:" + drs[0]["addr"] + "> " + drs[0]["devname"] + " " + drs[0]["unit"];
                                keys.Clear();
                                SetEnable(true);
                                return;
                            }
                            // Sleeps 100 ms on the UI thread, since this body runs through Invoke,
                            // before queuing the next unit's frames.
                            System.Threading.Thread.Sleep(100);
                            SendSetting(drs[0]);

                            // SendSetting has already zeroed the bar and set Maximum to the new
                            // unit's frame count.
                            pBar.Value = 0;
                        }
                    }
                    else
                    { 
                       pBar.Value += 1;//发送一次数值就加一
                    }


                });

            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks or unchecks every unit checkbox according to selectAll, then flips the flag and
        /// the button colour, so clicks alternate between select and clear.
        /// </summary>
        private void btn_SelectAll_Click(object sender, EventArgs e)
        {
            if (pnl_dev.Controls.Count == 0) return;
            foreach (Control c in pnl_dev.Controls)
            {
                if (!(c is MyCheckBox))
                    continue;
                MyCheckBox cb = c as MyCheckBox;
                cb.Checked = !selectAll;
            }
            btn_SelectAll.BaseColor = selectAll ? normalColor : selectColor;
            selectAll = !selectAll;
        }

        /// <summary>
        /// Disables or re-enables every input; disabling pnl_dev also blocks its checkboxes while a
        /// send is running.
        /// </summary>
        private void SetEnable(bool b)
        {
            btn_JustCennect.Enabled = b;
            btn_SelectAll.Enabled = b;
            btn_SendSettings.Enabled = b;
            pnl_dev.Enabled = b;
        }

        private void SetColor()
        {
            // All three buttons take the shared application colour on load; Select All later
            // switches between selectColor and normalColor.
            Color c = AppControl.ControlMess.AppColor;
            this.btn_SelectAll.BaseColor = c;
            this.btn_SendSettings.BaseColor = c;
            this.btn_JustCennect.BaseColor = c;
        }
    }
}

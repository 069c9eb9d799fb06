/*
 * Copies the per-channel settings of one device from a chosen source channel to selected target
 * channels, with separate Inputs and Outputs tabs. On load, each side's source defaults to the
 * first channel, and every other channel is listed as a target checkbox. Checking a target adds a
 * tree node whose child nodes name the features to copy. OK clones the source settings into each
 * target inside the device's DevMess, builds one FrameProg frame per changed object and queues
 * them in _copyQueue. Only the first frame is sent at once; ReadForAck sends each next frame as
 * acks arrive, then closes the dialog. _isBusy, set through SetEnable, makes closing during a copy
 * ask for confirmation.
 */
using AppControl;
using DevOperate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    public partial class FrmChannelCopy : Win8Base
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True from the moment OK starts sending until the last ack, an error ack or a "No" answer
        /// in FormClosing; SetEnable is the only place that sets it true.
        /// </summary>
        private bool _isBusy = false;

        #region - Field Define -

        /// <summary>
        /// Row of the device being edited; the code reads its "mess" column as DevMess and its
        /// "guid" column as the key of the device's send queue and of its acks.
        /// </summary>
        private DataRow devRow = null;
        /// <summary>
        /// These strings become tree node names and must match the case labels in btn_Ok_Click and
        /// SetTreeLanguage; renaming one here without the others makes that feature do nothing.
        /// </summary>
        private string[] inFeatures = new string[] { "Gain", "NoiseGate", "PEQ", "Delay" };
        /// <summary>
        /// Output features, under the same naming rule as inFeatures. X-Over is copied through
        /// PeqList, and Clipper through ClipList and ClipBypassList.
        /// </summary>
        private string[] outFeatures = new string[] { "Gain", "X-Over", "Delay", "Compressor", "Clipper", "HPF", "LPF" };

        #endregion

        #region - UI EVENT-

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The ack handler goes with the form, before its handle is destroyed.
            DataReceive.RecAckEvents -= new DataReceive.AckEvents(ReadForAck);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Frames waiting to be sent for the current copy. btn_Ok_Click fills it, ReadForAck
        /// dequeues one frame per successful ack, and an error ack clears it.
        /// </summary>
        Queue<DataFrame> _copyQueue = new Queue<DataFrame>();

        #endregion



        public FrmChannelCopy()
        {
            InitializeComponent();

            // Every ack from any device reaches this form while it exists, so ReadForAck must
            // filter by this device's guid.
            DataReceive.RecAckEvents += new DataReceive.AckEvents(ReadForAck);

            btn_Close.BaseColor = ControlMess.AppColor;
            btn_Ok.BaseColor = ControlMess.AppColor;
        }

        #region - Peoperty -

        /// <summary>
        /// Must be set before the form loads. Initi, the source menus and InitiTarget do nothing
        /// while it is null, and the later handlers read it without a check.
        /// </summary>
        public DataRow DevRow
        {
            get { return devRow; }
            set { devRow = value; }
        }

        #endregion

        #region - Base Fuction -

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FrmChannelCopy_Load(object sender, EventArgs e)
        {
            SetLanguage();
            Initi();
        }

        /// <summary>
        /// 初始化通道名称
        /// </summary>
        private void Initi()
        {
            // Each source box keeps the display name in Text and the channel key in Tag.
            // InitiTarget and the menus read Tag, so Tag must be set before InitiTarget is called.
            // For example, Tag "In0" with the name "Mic 1" lists every input except In0 as a
            // target.
            if (DevRow == null) return;
            DevMess _mess = DevRow["mess"] as DevMess;
            txt_InSource.Text = _mess.InputNames["In0"];
            txt_InSource.Tag = "In0";
            InitiTarget(txt_InSource);
            txt_OutSource.Text = _mess.OutputNames["Out0"];
            txt_OutSource.Tag = "Out0";
            InitiTarget(txt_OutSource);
        }

        #endregion



        #region - UI EVENT-

        /// <summary>
        /// Rebuilds the input source menu from scratch on every click, one 22 px item per input,
        /// checking the current source. The height starts at 5 and grows per item, so 8 inputs give
        /// 5 + 8 × 22 = 181 px.
        /// </summary>
        private void txt_InSource_IconClick(object sender, EventArgs e)
        {
            if (DevRow == null) return;
            DevMess _mess = DevRow["mess"] as DevMess;
            Cmenu_In.Items.Clear();
            Cmenu_In.Height = 5;
            Cmenu_In.Width = txt_InSource.Width - 2;

            foreach (string key in _mess.InputNames.Keys)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu_In.Width - 1, 22);
                item.Text = _mess.InputNames[key];
                item.Name = key;
                Cmenu_In.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += new EventHandler(item_Click);

                if (key == txt_InSource.Tag.ToString())
                {
                    item.Checked = true;
                }

                Cmenu_In.Items.Add(item);
            }

            // Drops the menu just below the text box, 1 px in from its left edge.
            Cmenu_In.Show(txt_InSource, 1, txt_InSource.Height);
        }

        /// <summary>
        /// Same as the input menu, but over OutputNames and Cmenu_Out.
        /// </summary>
        private void txt_OutSource_IconClick(object sender, EventArgs e)
        {
            if (DevRow == null) return;
            DevMess _mess = DevRow["mess"] as DevMess;
            Cmenu_Out.Items.Clear();
            Cmenu_Out.Height = 5;
            Cmenu_Out.Width = txt_OutSource.Width - 2;

            foreach (string key in _mess.OutputNames.Keys)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(Cmenu_Out.Width - 1, 22);
                item.Text = _mess.OutputNames[key];
                item.Name = key;
                Cmenu_Out.Height += 22;
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Click += new EventHandler(item_Click);

                if (key == txt_OutSource.Tag.ToString())
                {
                    item.Checked = true;
                }

                Cmenu_Out.Items.Add(item);
            }

            Cmenu_Out.Show(txt_OutSource, 1, txt_OutSource.Height);
        }

        /// <summary>
        /// Shared by both source menus. The side is decided by whether the item's key contains
        /// "In", so output keys must not contain that text. The target checkboxes are rebuilt for
        /// the new source.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item.Name.Contains("In"))
            {
                txt_InSource.Text = item.Text;
                txt_InSource.Tag = item.Name;
                InitiTarget(txt_InSource);
                // InitiTarget drops the old checkboxes without raising CheckedChanged, so their
                // tree nodes would stay behind; clearing the tree keeps the tree and the
                // checkboxes in step.
                tv_In.Nodes.Clear();
            }
            else
            {
                txt_OutSource.Text = item.Text;
                txt_OutSource.Tag = item.Name;
                InitiTarget(txt_OutSource);
                tv_Out.Nodes.Clear();
            }
        }

        /// <summary>
        /// Rebuilds one side's target checkboxes, one per channel except the source, stacked 10 px
        /// apart. Boxes 20 px high land at Top 10, 40, 70 and so on.
        /// </summary>
        private void InitiTarget(MyTextBox tBox)
        {
            if (DevRow == null) return;
            DevMess _mess = DevRow["mess"] as DevMess;
            int _offset = 10;

            // The Tag key picks the side, with the same "In" test as item_Click.
            if (tBox.Tag.ToString().Contains("In"))
            {
                pnl_InTarget.Controls.Clear();
                int index = 0;
                foreach (string key in _mess.InputNames.Keys)
                {
                    // Skipping the source means a channel can never be copied onto itself.
                    if (key == tBox.Tag.ToString()) continue;
                    MyCheckBox _chk = new MyCheckBox();
                    _chk.Name = key;
                    _chk.Text = _mess.InputNames[key];
                    _chk.Top = _offset + index * (_offset + _chk.Height);
                    _chk.Left = 5;
                    _chk.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    pnl_InTarget.Controls.Add(_chk);
                    index++;
                }
            }
            else
            {
                pnl_OutTarget.Controls.Clear();
                int index = 0;
                foreach (string key in _mess.OutputNames.Keys)
                {
                    if (key == tBox.Tag.ToString()) continue;

                    MyCheckBox _chk = new MyCheckBox();
                    _chk.Name = key;
                    _chk.Text = _mess.OutputNames[key];
                    _chk.Top = _offset + index * (_offset + _chk.Height);
                    _chk.Left = 5;
                    _chk.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    pnl_OutTarget.Controls.Add(_chk);
                    index++;
                }
            }
        }

        /// <summary>
        /// Keeps the tree in step with the target checkboxes. Checking a box adds a node with the
        /// same key and one checked child per feature; unchecking removes that node by key.
        /// btn_Ok_Click relies on this to find tv_In.Nodes[chk.Name] for each checked box.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            DevMess _mess = DevRow["mess"] as DevMess;
            MyCheckBox chk = sender as MyCheckBox;
            if (chk.Checked)
            {
                if (chk.Name.Contains("In"))
                {
                    TreeNode node = new TreeNode();
                    node.Name = chk.Name;
                    node.Text = chk.Text;
                    // The parent's check state is never read when copying; only the child nodes'
                    // checks choose what is copied, so the output parent staying unchecked changes
                    // nothing.
                    node.Checked = true;
                    tv_In.Nodes.Add(node);

                    foreach (string str in inFeatures)
                    {
                        if (str == "Delay")
                        {
                            // Whether input Delay is offered depends only on DelayList holding
                            // "In0", not on the chosen source.
                            if (!_mess.DelayList.ContainsKey("In0")) continue;
                        }

                        TreeNode xNode = new TreeNode();
                        xNode.Name = str;
                        xNode.Text = str;
                        xNode.Checked = true;
                        node.Nodes.Add(xNode);
                    }

                    node.ExpandAll();
                }
                else
                {
                    TreeNode node = new TreeNode();
                    node.Name = chk.Name;
                    node.Text = chk.Text;
                    tv_Out.Nodes.Add(node);

                    foreach (string str in outFeatures)
                    {
                        if (str == "Compressor")
                        {
                            // Compressor is offered only when CompList exists and has at least one
                            // entry.
                            if (_mess.CompList == null || _mess.CompList.Keys.Count == 0)
                            {
                                continue;
                            }
                        }

                        TreeNode xNode = new TreeNode();
                        xNode.Name = str;
                        xNode.Text = str;
                        xNode.Checked = true;
                        node.Nodes.Add(xNode);
                    }

                    node.ExpandAll();
                }
            }
            else
            {
                if (chk.Name.Contains("In"))
                {
                    tv_In.Nodes.RemoveByKey(chk.Name);
                }
                else
                {
                    tv_Out.Nodes.RemoveByKey(chk.Name);
                }
            }
            // Runs over both trees after every change. It replaces leaf texts with localized
            // feature names; channel nodes have children, so their names are kept.
            SetTreeLanguage(tv_In.Nodes);
            SetTreeLanguage(tv_Out.Nodes);
        }

        /// <summary>
        /// Works through each checked target box in panel order, inputs first. For each checked
        /// feature node it clones the source's setting object onto the target's entry, so the two
        /// never share an instance. It then queues a frame built from the target entry, so frames
        /// go out in that same order.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (tv_In.Nodes.Count == 0 && tv_Out.Nodes.Count == 0)
            {
                AppCommon.ShowTips("M0055");
                return;
            }

            DevMess _mess = DevRow["mess"] as DevMess;
            string _inSource = txt_InSource.Tag.ToString();

            foreach (Control ctrl in pnl_InTarget.Controls)
            {
                if (!(ctrl is MyCheckBox)) continue;
                MyCheckBox chk = ctrl as MyCheckBox;
                if (!chk.Checked) continue;
                // This node always exists while the box is checked, because chk_CheckedChanged
                // added it under the same key.
                TreeNode _node = tv_In.Nodes[chk.Name];

                foreach (TreeNode node in _node.Nodes)
                {
                    if (!node.Checked) continue;

                    switch (node.Name)
                    {
                        case ("Gain"):
                            // Each setting is cloned from the source so the target does not share
                            // the source's object, and a frame is built from the target's updated
                            // entry. Every frame here is a FrameProg write.
                            _mess.GainList[chk.Name].Gain = _mess.GainList[_inSource].Gain.Clone() as Gain;
                            DataFrame gFrame = FrameBuild.BuildFrame(DevRow, _mess.GainList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(gFrame);
                            break;
                        case ("NoiseGate"):
                            _mess.NoiseGateList[chk.Name].RmsDrc = _mess.NoiseGateList[_inSource].RmsDrc.Clone() as RmsDrc;
                            DataFrame nFrame = FrameBuild.BuildFrame(DevRow, _mess.NoiseGateList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(nFrame);
                            _mess.NgBypassList[chk.Name].Bypass = _mess.NgBypassList[_inSource].Bypass.Clone() as Bypass;
                            DataFrame nbFrame = FrameBuild.BuildFrame(DevRow, _mess.NgBypassList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(nbFrame);

                            break;
                        case ("PEQ"):
                            // Copies every PEQ band of the source by index, so the target's band
                            // array must be at least as long as the source's.
                            for (int ii = 0; ii < _mess.PeqList[_inSource].Length; ii++)
                            {
                                _mess.PeqList[chk.Name][ii].Peq = _mess.PeqList[_inSource][ii].Peq.Clone() as Peq;
                                DataFrame pFrame = FrameBuild.BuildFrame(DevRow, _mess.PeqList[chk.Name][ii], (ushort)FrameTypes.FrameProg);
                                _copyQueue.Enqueue(pFrame);
                            }

                            break;

                        case ("Delay"):

                            // Here continue skips to the next feature node, so a source without a
                            // delay entry sends nothing for Delay.
                            if (!_mess.DelayList.ContainsKey(_inSource))
                                continue;

                            _mess.DelayList[chk.Name].Delay = _mess.DelayList[_inSource].Delay.Clone() as Delay;
                            DataFrame dFrame = FrameBuild.BuildFrame(DevRow, _mess.DelayList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(dFrame);
                            break;

                        default: break;
                    }
                }
            }

            string _outSource = txt_OutSource.Tag.ToString();

            foreach (Control ctrl in pnl_OutTarget.Controls)
            {
                if (!(ctrl is MyCheckBox)) continue;
                MyCheckBox chk = ctrl as MyCheckBox;

                if (!chk.Checked) continue;

                TreeNode _node = tv_Out.Nodes[chk.Name];

                foreach (TreeNode node in _node.Nodes)
                {
                    if (!node.Checked) continue;

                    switch (node.Name)
                    {
                        case ("Gain"):
                            _mess.GainList[chk.Name].Gain = _mess.GainList[_outSource].Gain.Clone() as Gain;
                            DataFrame gFrame = FrameBuild.BuildFrame(DevRow, _mess.GainList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(gFrame);
                            break;

                        case ("Clipper"):
                            _mess.ClipList[chk.Name].PeakDrc = _mess.ClipList[_outSource].PeakDrc.Clone() as PeakDrc;
                            DataFrame cFrame = FrameBuild.BuildFrame(DevRow, _mess.ClipList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(cFrame);
                            _mess.ClipBypassList[chk.Name].Bypass = _mess.ClipBypassList[_outSource].Bypass.Clone() as Bypass;
                            DataFrame cbFrame = FrameBuild.BuildFrame(DevRow, _mess.ClipBypassList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(cbFrame);
                            break;

                        // Output crossover settings live in PeqList under the output key and are
                        // copied band by band like input PEQ.
                        case ("X-Over"):
                            for (int ii = 0; ii < _mess.PeqList[_outSource].Length; ii++)
                            {
                                _mess.PeqList[chk.Name][ii].Peq = _mess.PeqList[_outSource][ii].Peq.Clone() as Peq;
                                DataFrame pFrame = FrameBuild.BuildFrame(DevRow, _mess.PeqList[chk.Name][ii], (ushort)FrameTypes.FrameProg);
                                _copyQueue.Enqueue(pFrame);
                            }
                            break;

                        case ("Delay"):
                            _mess.DelayList[chk.Name].Delay = _mess.DelayList[_outSource].Delay.Clone() as Delay;
                            DataFrame dFrame = FrameBuild.BuildFrame(DevRow, _mess.DelayList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(dFrame);
                            break;

                        case ("Compressor"):

                            // Skips Compressor when the source has no compressor entry, even if
                            // the node is checked.
                            if (_mess.CompList == null || !_mess.CompList.ContainsKey(_outSource))
                                continue;

                            _mess.CompList[chk.Name].RmsDrc = _mess.CompList[_outSource].RmsDrc.Clone() as RmsDrc;
                            DataFrame cFrame1 = FrameBuild.BuildFrame(DevRow, _mess.CompList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(cFrame1);
                            break;

                        case ("HPF"):
                            _mess.HpfList[chk.Name].Hlpf = _mess.HpfList[_outSource].Hlpf.Clone() as Hlpf;
                            DataFrame hFrame = FrameBuild.BuildFrame(DevRow, _mess.HpfList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(hFrame);
                            break;

                        case ("LPF"):
                            _mess.LpfList[chk.Name].Hlpf = _mess.LpfList[_outSource].Hlpf.Clone() as Hlpf;
                            DataFrame lFrame = FrameBuild.BuildFrame(DevRow, _mess.LpfList[chk.Name], (ushort)FrameTypes.FrameProg);
                            _copyQueue.Enqueue(lFrame);
                            break;

                        default: break;
                    }
                }
            }

            // Targets whose feature nodes were all unchecked or skipped leave nothing to send, which
            // is the same as no target.
            if (_copyQueue.Count == 0)
            {
                AppCommon.ShowTips("M0055");
                return;
            }

            // The progress window is embedded as a child control. ReadForAck finds it through
            // Controls["FrmProcess"], so that lookup depends on the child's Name being that
            // string. Maximum is the total number of frames.
            FrmProcess _pro = new FrmProcess();
            _pro.ProStyle = FrmProcess.Style.ProcessBar;
            _pro.TopLevel = false;
            _pro.FormBorderStyle = FormBorderStyle.None;
            _pro.Maximum = _copyQueue.Count;
            _pro.Show();
            // Centres the progress window over this form.
            _pro.Top = (this.Height - _pro.Height) / 2;
            _pro.Left = (this.Width - _pro.Width) / 2;
            this.Controls.Add(_pro);
            _pro.BringToFront();
            // Disables the tabs and both buttons and sets _isBusy before the first send, so
            // nothing can change the queue mid-copy.
            SetEnable(false);
            // Only the first frame is sent here; each later frame goes out from ReadForAck when
            // the device acknowledges the previous one, so the queue drains one frame per ack.
            DataSend.DevFrameList[DevRow["guid"].ToString()].Enqueue(_copyQueue.Dequeue());
        }

        /// <summary>
        /// Locks or unlocks the dialog during a copy, and keeps _isBusy as the opposite of enable.
        /// </summary>
        private void SetEnable(bool enable)
        {
            tc.Enabled = enable;
            btn_Close.Enabled = enable;
            btn_Ok.Enabled = enable;
            _isBusy = !enable;
        }

        #endregion

        #region - RECEIVE DATA EVENTS -

        /// <summary>
        /// Raised by DataReceive for every ack, possibly off the UI thread, so the work is
        /// marshalled with Invoke. The handler is subscribed in the constructor and removed when the
        /// form is disposed, so it still fires after this form closes; the IsHandleCreated check
        /// and the null FrmProcess lookup are what stop it from acting then. Acks of other units
        /// are not this copy's.
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            if (!this.IsHandleCreated)
                return;

            this.Invoke(new MethodInvoker(() =>
            {
                FrmProcess _pro = this.Controls["FrmProcess"] as FrmProcess;
                // A missing progress window means no copy is running, and a different key means
                // the ack belongs to another device.
                if (_pro == null || key != DevRow["guid"].ToString()) return;
                // A frame that the unit refuses stops the copy: the rest is dropped, the controls are
                // re-enabled and the error is shown, and the dialog stays open.
                if (err != 0)
                {
                    _copyQueue.Clear();
                    _pro.Close();
                    this.SetEnable(true);
                    // The error text is looked up in CSysMess.Err by the code the ack carried.
                    AppCommon.ShowWarning(CSysMess.Err[err]);
                }
                else if (_copyQueue.Count == 0)
                {
                    // The first frame is sent from OK, and each ack finds the queue empty only
                    // after the last frame was sent. With 5 frames, acks 1 to 4 move the bar to 1
                    // to 4 and send the next frame, and ack 5 lands here and fills the bar to 5.
                    _pro.BarValue = _pro.Maximum;
                    _pro.Close();
                    this.SetEnable(true);
                    // SetEnable(true) has already cleared _isBusy, so this Close does not raise
                    // the confirmation in FormClosing.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    _pro.BarValue = _pro.BarValue + 1;
                    // The next frame goes to the queue named by the ack's key, this device's.
                    DataSend.DevFrameList[key].Enqueue(_copyQueue.Dequeue());
                }
            }));
        }

        #endregion

        #region - 设置界面语言 -

        /// <summary>
        /// Both source labels share text C0041 and both target labels share C0042; the tab texts
        /// come from C0018 and C0019.
        /// </summary>
        public void SetLanguage()
        {
            tp_In.Text = AppCommon.GetText("C0018");
            tp_Out.Text = AppCommon.GetText("C0019");
            myLable1.Text = AppCommon.GetText("C0041");
            myLable3.Text = AppCommon.GetText("C0041");
            myLable4.Text = AppCommon.GetText("C0042");
            myLable2.Text = AppCommon.GetText("C0042");
        }

        /// <summary>
        /// Recurses into nodes that have children and relabels only leaves whose name is a known
        /// feature; other leaves keep their text.
        /// </summary>
        private void SetTreeLanguage(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Nodes.Count == 0)
                {
                    switch (node.Name)
                    {
                        case "HPF": node.Text = AppCommon.GetText("C0032"); break;
                        case "LPF": node.Text = AppCommon.GetText("C0033"); break;
                        case "Gain": node.Text = AppCommon.GetText("C0034"); break;
                        case "NoiseGate": node.Text = AppCommon.GetText("C0035"); break;
                        case "PEQ": node.Text = AppCommon.GetText("C0036"); break;
                        case "Delay": node.Text = AppCommon.GetText("C0037"); break;
                        case "X-Over": node.Text = AppCommon.GetText("C0038"); break;
                        case "Compressor": node.Text = AppCommon.GetText("C0039"); break;
                        case "Clipper": node.Text = AppCommon.GetText("C0040"); break;
                        default: break;
                    }
                }
                else
                {
                    SetTreeLanguage(node.Nodes);
                }
            }
        }

        #endregion

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // The Close button is disabled during a copy, so this path runs only when idle; a
            // close from the caption bar still goes through FormClosing.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmChannelCopy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering Yes lets the close go ahead while frames may still be queued. Answering No
            // cancels the close but clears _isBusy, so a second close request during the same copy
            // closes without asking.
            if (_isBusy)
            {
                if (AppCommon.ShowYesNoQuestion("M0054") == DialogResult.Yes)
                {
                    return;
                }
                else
                {
                    _isBusy = false;
                    e.Cancel = true;
                }
            }
        }
    }
}

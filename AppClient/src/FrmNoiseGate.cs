/*
 * Shows one noise-gate panel for each input channel that is both a key of the device's
 * NoiseGateList and an entry of the row's "inputlist". Each panel gets its ranges from the "defdt"
 * table and its current values from the shared "mess" object. Every edit is written back into that
 * object and sent through FrameBuild.BuildFrame. Mouse-up and up/down clicks send at once, bypass
 * clicks send their own entry, and value changes wait on the timer so a run of changes to one
 * channel ends in one frame. The timer holds a single pending channel, which is sent early when
 * another panel changes or the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient {
    /// <summary>窗口嗓声门</summary>
    public class FrmNoiseGate : Form {
        /// <summary>
        /// Edit timer: Channel is the panel name whose edit waits to be sent, and Enabled means an
        /// edit is pending.
        /// </summary>
        private MyTimer tm;
        /// <summary>
        /// Decides which channels get a panel, and its count sets the horizontal spacing.
        /// </summary>
        private List<string> _inlist;
        /// <summary>
        /// Name of the channel whose panel is marked active.
        /// </summary>
        private string _chn;
        private IContainer components = null;
        /// <summary>
        /// Device row: holds "mess", "defdt" and "inputlist", and is passed to every BuildFrame
        /// call.
        /// </summary>
        private DataRow _dr = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            if (disposing) {
                // An edit still waiting for the timer is sent before the timer goes.
                if (tm.Enabled) tm_Elapsed(tm, null);
                tm.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SynchronizingObject = this raises Elapsed on the form's thread, so tm_Elapsed does not
        /// run alongside the panel handlers; the interval is 150 ms.
        /// </summary>
        private void InitializeComponent() {
            tm = new MyTimer();
            tm.BeginInit();
            SuspendLayout();
            tm.Channel = null;
            tm.EqIndex = 0;
            tm.HlpfType = "0";
            tm.Interval = 150D;
            tm.SynchronizingObject = this;
            tm.Tag = null;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 240, 240);
            ClientSize = new Size(1004, 575);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmNoiseGate";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "NoiseGate";
            Load += FrmNoiseGate_Load;
            tm.EndInit();
            ResumeLayout(false);
        }

        /// <summary>缺省构造函数</summary>
        public FrmNoiseGate(DataRow dr, string chn) {
            _dr = dr;
            // Throws InvalidCastException if the column does not hold a List<string>.
            _inlist = (List<string>)dr["inputlist"];
            _chn = chn;
            InitializeComponent();
            // tm exists only after InitializeComponent, so subscribing must come after it;
            // AutoReset stays true, but tm_Elapsed disables the timer, so it fires once per
            // pending edit.
            tm.Elapsed += tm_Elapsed;
            tm.AutoReset = true;
        }

        /// <summary>窗口加载</summary>
        private void FrmNoiseGate_Load(object sender, EventArgs e) { Initi(); }

        private void Initi() {
            CultureInfo cul = CultureInfo.InvariantCulture;
            DevMess mess = _dr["mess"] as DevMess;
            DataTable dt = _dr["defdt"] as DataTable;
            int i = 0, left = 10;
            string lg = AppCommon.GetText("C0049");
            DataRow[] result;
            string sel;
            // Panels go left to right in the key order of NoiseGateList; skipped channels do not
            // advance i.
            foreach (string chn in mess.NoiseGateList.Keys) {
                if (!_inlist.Contains(chn)) continue;
                MyDrcControl dc = new MyDrcControl {
                    Name = chn,
                    Text = mess.InputNames[chn],
                    Width = AppCommon.CWidth,
                    Height = AppCommon.CHeight,
                    BorderStyle = BorderStyle.FixedSingle,
                    TickType = MyDrcControl.TickMode.Precision,
                    TickStyle = TickStyle.TopLeft,
                    TickFrequency = 10,
                    TickStep = 2
                };
                dc.SetLableText(lg);
                // Every range lookup reads result[0], so each Select needs at least one matching
                // row, or an IndexOutOfRangeException is thrown.
                sel = "module='NG' and chntype='In'";
                result = dt.Select(sel + " and parmname='Thrd'"); //阀值的取值范围
                // The invariant culture reads "." as the decimal separator whatever the user's
                // locale.
                dc.ThrdMaxValue = (float)Convert.ToDecimal(result[0]["maxvalue"].ToString(), cul);
                dc.ThrdMinValue = (float)Convert.ToDecimal(result[0]["minvalue"].ToString(), cul);
                // A stored threshold above the maximum is lowered to it and sent to the device
                // before the panel shows it; one below the minimum is left as is.
                if (mess.NoiseGateList[chn].RmsDrc.Thrd > dc.ThrdMaxValue) {
                    mess.NoiseGateList[chn].RmsDrc.Thrd = dc.ThrdMaxValue;
                    FrameBuild.BuildFrame(_dr, mess.NoiseGateList[chn], (ushort)FrameTypes.FrameProg, false);
                }
                dc.ThrdValue = mess.NoiseGateList[chn].RmsDrc.Thrd;
                dc.SmallChange = int.Parse(result[0]["step"].ToString());

                result = dt.Select(sel + " and parmname='Attack'"); //启动时间的取值范围
                dc.AttackMaxValue = uint.Parse(result[0]["maxvalue"].ToString());
                dc.AttackMinValue = uint.Parse(result[0]["minvalue"].ToString());
                dc.AttackValue = mess.NoiseGateList[chn].RmsDrc.Attack;
                // Only the exact text "T" shows the field; any other value hides it.
                dc.ShowAttack = result[0]["enable"].ToString() == "T";

                result = dt.Select(sel + " and parmname='Release'"); //释放时间的取值范围
                dc.ReleaseMaxValue = uint.Parse(result[0]["maxvalue"].ToString());
                dc.ReleaseMinValue = uint.Parse(result[0]["minvalue"].ToString());
                dc.ReleaseValue = mess.NoiseGateList[chn].RmsDrc.Release;
                dc.ShowRelease = result[0]["enable"].ToString() == "T";
                // result still holds the Release row here, so the fixed values come from its
                // comma-separated "fixedval".
                dc.FixValues = DevOperate.CCommon.ToUInt32Array(result[0]["fixedval"].ToString().Split(','));

                result = dt.Select(sel + " and parmname='Ratio'"); //比例的取值范围
                dc.RatioMaxValue = (float)Convert.ToDecimal(result[0]["maxvalue"].ToString(), cul);
                dc.RatioMinValue = (float)Convert.ToDecimal(result[0]["minvalue"].ToString(), cul);
                dc.RatioValue = mess.NoiseGateList[chn].RmsDrc.Ratio;
                dc.ShowRatio = result[0]["enable"].ToString() == "T";

                result = dt.Select(sel + " and parmname='Hold'"); //保持时间的取值范围
                dc.HoldMaxValue = uint.Parse(result[0]["maxvalue"].ToString());
                dc.HoldMinValue = uint.Parse(result[0]["minvalue"].ToString());
                dc.HoldValue = mess.NoiseGateList[chn].RmsDrc.Hold;
                dc.ShowHold = result[0]["enable"].ToString() == "T";

                result = dt.Select(sel + " and parmname='Knee'"); //拐点增幅的取值范围
                dc.KneeMaxValue = uint.Parse(result[0]["maxvalue"].ToString());
                dc.KneeMinValue = uint.Parse(result[0]["minvalue"].ToString());
                dc.KneeValue = mess.NoiseGateList[chn].RmsDrc.Knee;
                dc.ShowKnee = result[0]["enable"].ToString() == "T";
                // Any nonzero bypass value shows as bypassed.
                dc.IsByPass = Convert.ToBoolean(mess.NgBypassList[chn].Bypass.BpValue);
                // The same gap is used before, between and after panels: gap = (Width - panelWidth
                // × n) / (n + 1), with n = _inlist.Count even if some listed channels get no
                // panel. For Width 1020, panel width 200 and n = 4: gap = 44, so lefts are 46,
                // 290, 534 and 778.
                left = (Width - dc.Width * _inlist.Count) / (_inlist.Count + 1);
                dc.Left = 2 + left + (dc.Width + left) * i;
                // Centres the panel vertically in the form.
                dc.Top = (Height - dc.Height) / 2;
                if (chn == _chn) dc.Activity = true;
                //事件
                dc.BarMouseUp += dc_BarMouseUp;
                dc.ByPassButtonClick += dc_ByPassButtonClick;
                dc.UpDowClick += dc_UpDowClick;
                dc.ValueChanged += dc_ValueChanged;
                Controls.Add(dc);
                i++;
            }
        }

        //进度条事件
        private void dc_BarMouseUp(object sender, MouseEventArgs e) {
            // Copies threshold, attack and release from the panel into the model and sends the
            // entry at once with the last argument true.
            MyDrcControl dc = sender as MyDrcControl;
            DevMess mess = _dr["mess"] as DevMess;
            mess.NoiseGateList[dc.Name].RmsDrc.Thrd = dc.ThrdValue;
            mess.NoiseGateList[dc.Name].RmsDrc.Attack = dc.AttackValue;
            mess.NoiseGateList[dc.Name].RmsDrc.Release = dc.ReleaseValue;
            FrameBuild.BuildFrame(_dr, mess.NoiseGateList[dc.Name], (ushort)FrameTypes.FrameProg, true);
        }

        //ByPass事件
        private void dc_ByPassButtonClick(object sender, EventArgs e) {
            MyDrcControl dc = sender as MyDrcControl;
            DevMess mess = _dr["mess"] as DevMess;
            // true becomes 1 and false 0; the bypass entry is sent, not the gate entry.
            mess.NgBypassList[dc.Name].Bypass.BpValue = Convert.ToUInt32(dc.IsByPass);
            FrameBuild.BuildFrame(_dr, mess.NgBypassList[dc.Name], (ushort)FrameTypes.FrameProg, false);
        }

        //上下键事件
        private void dc_UpDowClick(object sender, EventArgs e) {
            // Same copy-and-send as a bar mouse-up.
            MyDrcControl dc = sender as MyDrcControl;
            DevMess mess = _dr["mess"] as DevMess;
            mess.NoiseGateList[dc.Name].RmsDrc.Thrd = dc.ThrdValue;
            mess.NoiseGateList[dc.Name].RmsDrc.Attack = dc.AttackValue;
            mess.NoiseGateList[dc.Name].RmsDrc.Release = dc.ReleaseValue;
            FrameBuild.BuildFrame(_dr, mess.NoiseGateList[dc.Name], (ushort)FrameTypes.FrameProg, true);
        }

        //KnDo属性事件
        private void dc_ValueChanged(object sender, EventArgs e) {
            // Stores the threshold, then for attack or release edits finds each value's direction
            // against the model before lines below overwrite it.
            MyDrcControl dc = sender as MyDrcControl;
            DevMess mess = _dr["mess"] as DevMess;
            mess.NoiseGateList[dc.Name].RmsDrc.Thrd = dc.ThrdValue;
            if (dc.Logo == MyDrcControl.DrcLogo.Attack || dc.Logo == MyDrcControl.DrcLogo.Release) {
                // "+" when the panel value is above the stored one, "-" when below, "=" when
                // equal.
                string attackDir = "=", releaseDir = "=";
                if (dc.AttackValue > mess.NoiseGateList[dc.Name].RmsDrc.Attack) attackDir = "+";
                else if (dc.AttackValue < mess.NoiseGateList[dc.Name].RmsDrc.Attack) attackDir = "-";
                if (dc.ReleaseValue > mess.NoiseGateList[dc.Name].RmsDrc.Release) releaseDir = "+";
                else if (dc.ReleaseValue < mess.NoiseGateList[dc.Name].RmsDrc.Release) releaseDir = "-";
                // Each value goes with its direction through DevHelper.GetValidValue, and the
                // result is written back into the panel before being stored.
                dc.AttackValue = DevHelper.GetValidValue(dc.AttackValue, attackDir);
                dc.ReleaseValue = DevHelper.GetValidValue(dc.ReleaseValue, releaseDir);
            }
            mess.NoiseGateList[dc.Name].RmsDrc.Attack = dc.AttackValue;
            mess.NoiseGateList[dc.Name].RmsDrc.Release = dc.ReleaseValue;
            // There is only one pending channel. A change of another panel that the timer has not
            // sent yet is sent first.
            if (tm.Enabled && tm.Channel != dc.Name) tm_Elapsed(tm, null);
            // This channel becomes the pending one; its frame goes out when the timer elapses.
            tm.Channel = dc.Name;
            tm.Enabled = true;
        }

        //定时事件
        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            // Also called directly with null arguments to send a pending edit at once; it is only
            // reached while the timer is enabled, so Channel is set.
            DevMess mess = _dr["mess"] as DevMess;
            FrameBuild.BuildFrame(_dr, mess.NoiseGateList[tm.Channel], (ushort)FrameTypes.FrameProg, false);
            tm.Enabled = false;
        }
    }
}

/*
 * Shows one gain bar per input or output channel of a device and sends edits to it. The device row
 * supplies the DevMess store, a limits table and the channel lists. Every handler writes into
 * dm.GainList before FrameBuild.BuildFrame sends that channel's packet. Dragging only arms the
 * timer, which sends once. Mouse-up and mute send at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 输入或输出增益窗口：每个通道一条增益条，带静音
    /// </summary>
    public partial class FrmGain : FormBase
    {
        /// <summary>
        /// Device row: "mess", "defdt" and "inputlist"/"outputlist" are read from it.
        /// </summary>
        DataRow _dr = null;
        /// <summary>
        /// Only whether it contains "In" is used.
        /// </summary>
        string _chn;

        /// <summary>
        /// 增益窗口，chn为In开头时显示所有输入，否则显示所有输出
        /// </summary>
        /// <param name="dr">设备行</param>
        /// <param name="chn">打开时的通道</param>
        public FrmGain(DataRow dr, string chn)
        {
            _dr = dr;
            _chn = chn;
            InitializeComponent();
            tm.Elapsed += new System.Timers.ElapsedEventHandler(tm_Elapsed);
            // The Elapsed handler disables the timer, so each arming sends one packet despite
            // AutoReset.
            tm.AutoReset = true;
        }

        private void FrmGain_Load(object sender, EventArgs e)
        {
            Initi();
        }

        /// <summary>
        /// 按通道生成增益条
        /// </summary>
        public void Initi()
        {
            // Invariant culture keeps the table's decimal strings parsing the same under any
            // locale.
            CultureInfo ci = CultureInfo.InvariantCulture;
            DevMess dm = _dr["mess"] as DevMess;
            DataTable dt = _dr["defdt"] as DataTable;
            bool isIn = _chn.Contains("In");
            List<string> list = (List<string>)_dr[isIn ? "inputlist" : "outputlist"];
            Dictionary<string, string> names = isIn ? dm.InputNames : dm.OutputNames;
            // At least one row must match, since drs[0] gives the limits for every bar.
            DataRow[] drs = dt.Select("module='GAIN' and chntype='" + (isIn ? "In" : "Out") + "' and parmname='Value'");
            pnl.Controls.Clear();
            int i = 0;
            // 间隔 = (宽度 - 增益条总宽) / (通道数 + 1)
            int left = (pnl.Width - AppCommon.CWidth * list.Count) / (list.Count + 1);
            foreach (string chn in list)
            {
                // Skipped channels don't advance i, so the remaining bars close up from the left.
                if (!dm.GainList.ContainsKey(chn)) continue;
                MyNiceTextBar tb = new MyNiceTextBar();
                tb.Name = chn;
                tb.Text = names[chn];
                tb.Width = AppCommon.CWidth;
                tb.Height = AppCommon.CHeight;
                tb.BorderStyle = BorderStyle.FixedSingle;
                tb.TickStyle = TickStyle.TopLeft;
                tb.TickFrequency = 6;
                tb.ShowUpDown = true;
                tb.ShowMuteButton = true;
                tb.MaxValue = (float)Convert.ToDecimal(drs[0]["maxvalue"].ToString(), ci);
                tb.MinValue = (float)Convert.ToDecimal(drs[0]["minvalue"].ToString(), ci);
                tb.SmallChange = (float)Convert.ToDecimal(drs[0]["step"].ToString(), ci);
                tb.Value = dm.GainList[chn].Gain.Value;
                tb.MuteValue = dm.GainList[chn].Gain.Mute;
                tb.TitleBoxColor = ControlMess.AppColor;
                tb.ButtonColor = ControlMess.AppColor;
                tb.Left = left + (tb.Width + left) * i;
                // Centers the bar vertically.
                tb.Top = (pnl.Height - tb.Height) / 2;
                tb.ValueChanged += new EventHandler(tb_ValueChanged);
                tb.BarMouseUp += new MouseEventHandler(tb_BarMouseUp);
                tb.MuteButtonClick += new EventHandler(tb_MuteButtonClick);
                pnl.Controls.Add(tb);
                i++;
            }
        }

        private void tb_ValueChanged(object sender, EventArgs e)
        {
            // 拖动中只改参数，由定时器发送
            MyNiceTextBar tb = sender as MyNiceTextBar;
            DevMess dm = _dr["mess"] as DevMess;
            CSysMess.Saved = false;
            dm.GainList[tb.Name].Gain.Value = tb.Value;
            // Only the last channel is kept, so if two bars change before the tick, only the later
            // one is sent by the timer.
            tm.Channel = tb.Name;
            tm.Enabled = true;
        }

        private void tb_BarMouseUp(object sender, MouseEventArgs e)
        {
            MyNiceTextBar tb = sender as MyNiceTextBar;
            DevMess dm = _dr["mess"] as DevMess;
            CSysMess.Saved = false;
            dm.GainList[tb.Name].Gain.Value = tb.Value;
            // Sends the release value immediately instead of waiting for the timer.
            FrameBuild.BuildFrame(_dr, dm.GainList[tb.Name], (ushort)FrameTypes.FrameProg, true);
        }

        private void tb_MuteButtonClick(object sender, EventArgs e)
        {
            MyNiceTextBar tb = sender as MyNiceTextBar;
            DevMess dm = _dr["mess"] as DevMess;
            CSysMess.Saved = false;
            dm.GainList[tb.Name].Gain.Mute = tb.MuteValue;
            // Mute bypasses the timer and is sent at once.
            FrameBuild.BuildFrame(_dr, dm.GainList[tb.Name], (ushort)FrameTypes.FrameProg, false);
        }

        void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tm.Enabled = false;
            DevMess dm = _dr["mess"] as DevMess;
            // Reads the value at send time, so the latest drag position goes out.
            FrameBuild.BuildFrame(_dr, dm.GainList[tm.Channel], (ushort)FrameTypes.FrameProg, false);
        }
    }
}

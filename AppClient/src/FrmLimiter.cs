/*
 * Builds a window of dynamics strips for each output channel. Each channel in the row's output
 * list gets a limiter strip. Where the device model also has a compressor for that channel, a
 * compressor strip is added with the limiter stacked beneath it. Ranges and visible rows come from
 * the definitions table and values from the DevMess model in the same DataRow, while a curve graph
 * on the left mirrors the selected channel's compressor. Edits write into the model; bar releases
 * and bypass toggles send a frame at once, while value changes and graph drags arm the 150 ms
 * timer, which sends one block of one channel. The handlers keep the compressor threshold at or
 * below the limiter threshold.
 */
using AppControl; using AppHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;
using System.Globalization;
namespace AppClient
{
    public class FrmLimiter : FormBase
    {
        /// <summary>
        /// Names of the output channels this window shows, read from the row's "outputlist" column.
        /// Its count sets how many columns the strips are spread over.
        /// </summary>
        List<string> _effeclist;
        /// <summary>
        /// _chn is the channel whose compressor is selected when the window opens. _dr carries the
        /// "mess" model, the "defdt" definitions table and the output list that every handler
        /// reads.
        /// </summary>
        string _chn; DataRow _dr = null;
        /// <summary>
        /// Curve graph for one compressor at a time. Its ChannelName names the selected channel and
        /// stays empty until Initi selects one.
        /// </summary>
        private MyCompRatio Crt;
        private MyLable lbl_Chn;
        private MyPanel pnl;
        private MyPanel pnl_left;
        private MyLine line2;
        private MyPanel pnl_limit;
        private MyLine line;
        /// <summary>
        /// Timer that holds back a pending send. Channel and EqIndex record which channel and which
        /// block (0 compressor, 1 limiter) tm_Elapsed will send.
        /// </summary>
        private MyTimer tm;
        private IContainer components = null;
        /// <summary>
        /// The row must hold a List&lt;string&gt; under "outputlist", or the cast throws before any
        /// control is built.
        /// </summary>
        public FrmLimiter(DataRow dr, string chn)
        {
            _dr = dr;
            _effeclist = (List<string>)dr["outputlist"];
            _chn = chn;
            InitializeComponent();
            // With AutoReset on, the timer would repeat; tm_Elapsed disables it first, so each
            // arming sends once.
            this.tm.Elapsed += new System.Timers.ElapsedEventHandler(tm_Elapsed);
            tm.AutoReset = true;
            this.lbl_Chn.BackColor = AppControl.ControlMess.AppColor;
        }
        private void FrmLimiter_Load(object sender, EventArgs e)
        {
            Initi();
        }
        /// <summary>
        /// Builds one column per shown channel, in the order of mess.OutputNames. Count is the
        /// column index and rises once per shown channel, whether or not that channel has a
        /// compressor.
        /// </summary>
        private void Initi()
        {
            // Threshold and ratio limits are parsed with the invariant culture, so the table's
            // decimals use a point whatever the user's locale is.
            CultureInfo culture = CultureInfo.InvariantCulture;
            DevMess mess = _dr["mess"] as DevMess;
            DataTable defdt = _dr["defdt"] as DataTable;
            int Count = 0; int offsetX = 5;
            // With no compressor anywhere, the curve graph and its row captions have nothing to
            // show, so the whole left panel is hidden.
            if (mess.CompList.Keys.Count == 0) this.pnl_left.Visible = false;
            string traName = AppCommon.GetText("C0049");
            foreach (string chn in mess.OutputNames.Keys)
            {
                if (!this._effeclist.Contains(chn)) continue;
                if (mess.CompList.ContainsKey(chn))
                {
                    MyDrcControl comp = new MyDrcControl();
                    comp.SetLableText(traName); comp.ShowLable = false;
                    comp.Name = "Comp_" + chn; comp.ChannelName = chn;
                    comp.Text = mess.OutputNames[chn];
                    comp.ButtonVisible = false; comp.Height = AppCommon.CHeight;
                    comp.BorderStyle = BorderStyle.FixedSingle;
                    comp.TickType = MyDrcControl.TickMode.Precision;
                    comp.TickStyle = TickStyle.TopLeft; comp.TickFrequency = 15;
                    comp.TickStep = 3;
                    string condition1 = "module='COMP' and chntype='Out'";
                    // Each parameter's limits come from the first matching definition row. If a
                    // row is missing, indexing [0] throws and the window fails to load.
                    DataRow[] thrdRows = defdt.Select(condition1 + " and parmname='Thrd'");
                    comp.ThrdMaxValue = (float)Convert.ToDecimal(thrdRows[0]["maxvalue"].ToString(), culture);
                    comp.ThrdMinValue = (float)Convert.ToDecimal(thrdRows[0]["minvalue"].ToString(), culture);
                    comp.ThrdValue = mess.CompList[chn].RmsDrc.Thrd;
                    comp.SmallChange = int.Parse(thrdRows[0]["step"].ToString());
                    DataRow[] attackRows = defdt.Select(condition1 + " and parmname='Attack'");
                    comp.AttackMaxValue = uint.Parse(attackRows[0]["maxvalue"].ToString());
                    comp.AttackMinValue = uint.Parse(attackRows[0]["minvalue"].ToString());
                    comp.AttackValue = mess.CompList[chn].RmsDrc.Attack;
                    // A parameter row is shown only when its "enable" column holds exactly "T";
                    // any other text hides it.
                    comp.ShowAttack = attackRows[0]["enable"].ToString() == "T" ? true : false;
                    DataRow[] releaseRows = defdt.Select(condition1 + " and parmname='Release'");
                    comp.ReleaseMaxValue = uint.Parse(releaseRows[0]["maxvalue"].ToString());
                    comp.ReleaseMinValue = uint.Parse(releaseRows[0]["minvalue"].ToString());
                    comp.ReleaseValue = mess.CompList[chn].RmsDrc.Release;
                    comp.ShowRelease = releaseRows[0]["enable"].ToString() == "T" ? true : false;
                    DataRow[] ratioRows = defdt.Select(condition1 + " and parmname='Ratio'");
                    comp.RatioMaxValue = (float)Convert.ToDecimal(ratioRows[0]["maxvalue"].ToString(), culture);
                    comp.RatioMinValue = (float)Convert.ToDecimal(ratioRows[0]["minvalue"].ToString(), culture);
                    comp.RatioValue = mess.CompList[chn].RmsDrc.Ratio;
                    comp.ShowRatio = ratioRows[0]["enable"].ToString() == "T" ? true : false;
                    // The graph's ratio handle gets the same range as the compressor strip, so a
                    // drag on the graph cannot pick a ratio the strip rejects.
                    Crt.MaxRate = comp.RatioMaxValue; Crt.MinRate = comp.RatioMinValue;
                    DataRow[] holdRows = defdt.Select(condition1 + " and parmname='Hold'");
                    comp.HoldMaxValue = uint.Parse(holdRows[0]["maxvalue"].ToString());
                    comp.HoldMinValue = uint.Parse(holdRows[0]["minvalue"].ToString());
                    comp.HoldValue = mess.CompList[chn].RmsDrc.Hold;
                    comp.ShowHold = holdRows[0]["enable"].ToString() == "T" ? true : false;
                    DataRow[] kneeRows = defdt.Select(condition1 + " and parmname='Knee'");
                    comp.KneeMaxValue = uint.Parse(kneeRows[0]["maxvalue"].ToString());
                    comp.KneeMinValue = uint.Parse(kneeRows[0]["minvalue"].ToString());
                    comp.KneeValue = mess.CompList[chn].RmsDrc.Knee;
                    comp.ShowKnee = kneeRows[0]["enable"].ToString() == "T" ? true : false;
                    comp.Width = 92;
                    // Spreads the strips evenly with equal gaps. For example, a 749-pixel panel
                    // with 4 channels of width 92 gives (749 - 368) / 5 = 76, so the columns start
                    // at x = 76, 244, 412 and 580.
                    offsetX = (pnl_limit.Width - comp.Width * _effeclist.Count) / (_effeclist.Count + 1);
                    comp.Left = offsetX + (comp.Width + offsetX) * Count;
                    // Centres the compressor vertically after reserving 123 pixels below it for
                    // the limiter strip that is stacked under it.
                    comp.Top = (pnl_limit.Height - comp.Height - 123) / 2;
                    comp.BarMouseUp += new MouseEventHandler(dc_BarMouseUp);
                    comp.ByPassButtonClick += new EventHandler(dc_ByPassButtonClick);
                    comp.UpDowClick += new EventHandler(dc_UpDowClick);
                    comp.ValueChanged += new EventHandler(dc_ValueChanged);
                    comp.MouseDown += new MouseEventHandler(dc_MouseDown);
                    this.pnl_limit.Controls.Add(comp);
                }
                // Every shown channel gets a limiter strip. A channel missing from ClipList or
                // ClipBypassList throws a KeyNotFoundException further down.
                MyDrcControl clip = new MyDrcControl();
                clip.SetLableText(traName); clip.Name = "Clip_" + chn;
                clip.ChannelName = chn;
                clip.BorderStyle = BorderStyle.FixedSingle;
                string condition2 = "module='CLIP' and chntype='Out'";
                DataRow[] clipThrdRows = defdt.Select(condition2 + " and parmname='Thrd'");
                clip.ThrdMaxValue = (float)Convert.ToDecimal(clipThrdRows[0]["maxvalue"].ToString(), culture);
                clip.ThrdMinValue = (float)Convert.ToDecimal(clipThrdRows[0]["minvalue"].ToString(), culture);
                clip.ThrdValue = mess.ClipList[chn].PeakDrc.Thrd;
                clip.SmallChange = int.Parse(clipThrdRows[0]["step"].ToString());
                clip.ShowAttack = false;
                DataRow[] clipReleaseRows = defdt.Select(condition2 + " and parmname='Release'");
                clip.ReleaseMaxValue = uint.Parse(clipReleaseRows[0]["maxvalue"].ToString());
                clip.ReleaseMinValue = uint.Parse(clipReleaseRows[0]["minvalue"].ToString());
                clip.ReleaseValue = mess.ClipList[chn].PeakDrc.Release;
                clip.ShowRelease = clipReleaseRows[0]["enable"].ToString() == "T" ? true : false;
                DataRow[] clipRatioRows = defdt.Select(condition2 + " and parmname='Ratio'");
                clip.RatioMaxValue = (float)Convert.ToDecimal(clipRatioRows[0]["maxvalue"].ToString(), culture);
                clip.RatioMinValue = (float)Convert.ToDecimal(clipRatioRows[0]["minvalue"].ToString(), culture);
                clip.RatioValue = mess.ClipList[chn].PeakDrc.Ratio;
                clip.ShowRatio = clipRatioRows[0]["enable"].ToString() == "T" ? true : false;
                DataRow[] clipHoldRows = defdt.Select(condition2 + " and parmname='Hold'");
                clip.HoldMaxValue = uint.Parse(clipHoldRows[0]["maxvalue"].ToString());
                clip.HoldMinValue = uint.Parse(clipHoldRows[0]["minvalue"].ToString());
                clip.HoldValue = mess.ClipList[chn].PeakDrc.Hold;
                clip.ShowHold = clipHoldRows[0]["enable"].ToString() == "T" ? true : false;
                DataRow[] clipKneeRows = defdt.Select(condition2 + " and parmname='Knee'");
                clip.KneeMaxValue = uint.Parse(clipKneeRows[0]["maxvalue"].ToString());
                clip.KneeMinValue = uint.Parse(clipKneeRows[0]["minvalue"].ToString());
                clip.KneeValue = mess.ClipList[chn].PeakDrc.Knee;
                clip.ShowKnee = clipKneeRows[0]["enable"].ToString() == "T" ? true : false;
                // The stored bypass value is numeric, so any nonzero value shows the strip as
                // bypassed.
                clip.IsByPass = Convert.ToBoolean(mess.ClipBypassList[chn].Bypass.BpValue);
                if (mess.CompList.ContainsKey(chn))
                {
                    // Beneath a compressor the limiter becomes a compact 127-pixel strip with no
                    // bar or labels. It has the same column and width and overlaps the
                    // compressor's bottom edge by 5 pixels.
                    clip.Text = AppCommon.GetText("C0040");
                    clip.TextColor = Color.Black; clip.TitleType = MyDrcControl.TitleMode.Line;
                    clip.TextFont = new Font("宋体", 9.0f, FontStyle.Regular);
                    clip.ShowtBar = false; clip.ShowLable = false; clip.ShowThrdLable = false;
                    clip.Height = 127;
                    // The compressor for this channel was added earlier in this same pass, so the
                    // lookup by name finds it.
                    MyDrcControl comp = (MyDrcControl)pnl_limit.Controls["Comp_" + chn];
                    clip.Width = comp.Width;
                    clip.Left = comp.Left;
                    clip.Top = comp.Bottom - 5;
                    this.pnl_limit.Controls.Add(clip);
                    // Selects the channel the window was opened for and loads it into the curve
                    // graph. When that channel has no compressor, the first compressor is selected.
                    if (this._chn == chn || (Crt.ChannelName == "" && !mess.CompList.ContainsKey(this._chn)))
                    {
                        comp.Activity = true;
                        this.lbl_Chn.Text = comp.Text;
                        Crt.ChannelName = comp.ChannelName;
                        SetCrtData(comp);
                    }
                }
                else
                {
                    // Without a compressor, the limiter takes the full strip size and its own
                    // column, centred vertically, 3 pixels right of where a compressor would
                    // start.
                    clip.TickType = MyDrcControl.TickMode.Precision;
                    clip.TickStyle = TickStyle.TopLeft; clip.TickFrequency = 15;
                    clip.TickStep = 3;
                    clip.Text = mess.OutputNames[chn]; clip.Height = AppCommon.CHeight;
                    clip.Width = AppCommon.CWidth;
                    offsetX = (pnl_limit.Width - clip.Width * _effeclist.Count) / (_effeclist.Count + 1);
                    clip.Left = offsetX + (clip.Width + offsetX) * Count + 3;
                    clip.Top = (pnl_limit.Height - clip.Height) / 2;
                    this.pnl_limit.Controls.Add(clip);
                }
                clip.BarMouseUp += new MouseEventHandler(dc_BarMouseUp);
                clip.ByPassButtonClick += new EventHandler(dc_ByPassButtonClick);
                clip.UpDowClick += new EventHandler(dc_UpDowClick);
                clip.ValueChanged += new EventHandler(dc_ValueChanged);
                clip.MouseDown += new MouseEventHandler(dc_MouseDown);
                // Brings the limiter to the front so it draws over the compressor edge it
                // overlaps.
                clip.BringToFront();
                Count++;
            }
            if (mess.CompList.Keys.Count > 0)
            {
                // Places the channel label level with the top of the selected compressor and puts
                // the graph just below it, both centred in the left panel minus its divider. The
                // caption panel, docked to the bottom, takes the height left under the graph.
                this.lbl_Chn.Width = Crt.Width;
                this.lbl_Chn.Location = new Point((pnl_left.Width - line2.Width - this.lbl_Chn.Width) / 2 - 1, this.pnl_limit.Controls["Comp_" + Crt.ChannelName].Top);
                Crt.Location = new Point((pnl_left.Width - line2.Width - Crt.Width) / 2 - 1, this.lbl_Chn.Bottom + 5);
                pnl.Height = pnl_left.Height - Crt.Bottom;
                AddLable();
            }
        }
        /// <summary>
        /// Adds a caption to the left of each visible strip row, first the compressor rows and
        /// then, after a 36-pixel gap, the limiter rows. The flags of the selected channel's strips
        /// decide which captions appear.
        /// </summary>
        private void AddLable()
        {
            if (Crt.ChannelName == "") return;
            string ratioText = AppCommon.GetText("C0043");
            string attackText = AppCommon.GetText("C0044");
            string releaseText = AppCommon.GetText("C0045");
            string kneeText = AppCommon.GetText("C0046");
            string thrdText = AppCommon.GetText("C0047");
            string bypassText = AppCommon.GetText("C0048");
            MyDrcControl comp = (MyDrcControl)pnl_limit.Controls["Comp_" + Crt.ChannelName];
            MyDrcControl clip = (MyDrcControl)this.pnl_limit.Controls["Clip_" + Crt.ChannelName];
            // Captions start 3 pixels below the top line. For example, a 10-pixel line gives y =
            // 13, then 43 and 73 for the next two captions.
            int offsety = this.line.Height + 3;
            #region
            if (comp.ShowRatio) this.InitiLable(ratioText, ref offsety);
            if (comp.ShowHold) this.InitiLable("Hold", ref offsety);
            if (comp.ShowAttack) this.InitiLable(attackText, ref offsety);
            if (comp.ShowRelease) this.InitiLable(releaseText, ref offsety);
            if (comp.ShowKnee) this.InitiLable(kneeText, ref offsety);
            int offsety2 = offsety + 36;
            // The limiter's threshold caption is always added; the other rows depend on the
            // strip's Show flags.
            this.InitiLable(thrdText, ref offsety2);
            if (clip.ShowRatio) this.InitiLable(ratioText, ref offsety2);
            if (clip.ShowHold) this.InitiLable("Hold", ref offsety2);
            if (clip.ShowAttack) this.InitiLable(attackText, ref offsety2);
            if (clip.ShowRelease) this.InitiLable(releaseText, ref offsety2);
            if (clip.ShowKnee) this.InitiLable(kneeText, ref offsety2);
            if (clip.ButtonVisible) this.InitiLable(bypassText, ref offsety2);
            #endregion
        }
        /// <summary>
        /// Creates one right-aligned caption ending in " -&gt;" and moves offsety down by 30 pixels
        /// (24 for the caption plus a 6-pixel gap), so successive calls stack.
        /// </summary>
        private void InitiLable(string text,ref int offsety)
        {
            Label lb = new Label();
            lb.Name = text; lb.AutoSize = false;
            lb.Size = new Size(75, 24); lb.TextAlign = ContentAlignment.MiddleRight;
            lb.Text = text + " ->";
            lb.Top = offsety; lb.Left = this.pnl.Width - lb.Width - 10;
            this.pnl.Controls.Add(lb);
            offsety = offsety + (lb.Height + 6);
        }
        /// <summary>
        /// When the mouse leaves a bar, the strip's values are committed and sent straight away,
        /// not through the timer. For a compressor all six parameters are copied and the graph is
        /// refreshed; for a limiter only the threshold is copied.
        /// </summary>
        private void dc_BarMouseUp(object sender, MouseEventArgs e)
        {
            MyDrcControl dc = sender as MyDrcControl;
            DevMess mess = _dr["mess"] as DevMess;
            if (dc.Name.Contains("Comp_"))
            {
                mess.CompList[dc.ChannelName].RmsDrc.Attack = dc.AttackValue;
                mess.CompList[dc.ChannelName].RmsDrc.Release = dc.ReleaseValue;
                mess.CompList[dc.ChannelName].RmsDrc.Hold = dc.HoldValue;
                mess.CompList[dc.ChannelName].RmsDrc.Knee = dc.KneeValue;
                mess.CompList[dc.ChannelName].RmsDrc.Ratio = dc.RatioValue;
                mess.CompList[dc.ChannelName].RmsDrc.Thrd = dc.ThrdValue;
                SetCrtData(dc);
                FrameBuild.BuildFrame(_dr, mess.CompList[dc.ChannelName], (ushort)AudioModule.DRC, true);
            }
            else
            {
                mess.ClipList[dc.ChannelName].PeakDrc.Thrd = dc.ThrdValue;
                FrameBuild.BuildFrame(_dr, mess.ClipList[dc.ChannelName], (ushort)AudioModule.DRC, true);
            }
        }
        /// <summary>
        /// Bypass is sent at once for whichever block was toggled. Only a limiter toggle of the
        /// graph's channel updates the graph's bypass state.
        /// </summary>
        private void dc_ByPassButtonClick(object sender, EventArgs e)
        {
            MyDrcControl dc = sender as MyDrcControl;
            DevMess mess = _dr["mess"] as DevMess;
            if (dc.Name.Contains("Clip_"))
            {
                // The bypass state is stored as 1 or 0 before the frame is built from the model.
                mess.ClipBypassList[dc.ChannelName].Bypass.BpValue = Convert.ToUInt32(dc.IsByPass);
                if (dc.ChannelName == Crt.ChannelName) this.Crt.Bypass = dc.IsByPass;
                FrameBuild.BuildFrame(_dr, mess.ClipBypassList[dc.ChannelName], (ushort)AudioModule.DRC, false);
            }
            else
            {
                mess.CompBypassList[dc.ChannelName].Bypass.BpValue = Convert.ToUInt32(dc.IsByPass);
                FrameBuild.BuildFrame(_dr, mess.CompBypassList[dc.ChannelName], (ushort)AudioModule.DRC, false);
            }
        }
        /// <summary>
        /// Step-button edits update only the model and the neighbouring strip; this handler neither
        /// builds a frame nor arms the timer.
        /// </summary>
        private void dc_UpDowClick(object sender, EventArgs e)
        {
            MyDrcControl dc = sender as MyDrcControl;
            DevMess mess = _dr["mess"] as DevMess;
            if (dc.Name.Contains("Comp_"))
            {
                mess.CompList[dc.ChannelName].RmsDrc.Attack = dc.AttackValue;
                // Keeps the compressor release at or above its attack. For example, attack 50 with
                // release 20 becomes release 50.
                if (dc.ReleaseValue < dc.AttackValue) dc.ReleaseValue = dc.AttackValue;
                mess.CompList[dc.ChannelName].RmsDrc.Release = dc.ReleaseValue;
                mess.CompList[dc.ChannelName].RmsDrc.Hold = dc.HoldValue;
                mess.CompList[dc.ChannelName].RmsDrc.Knee = dc.KneeValue;
                mess.CompList[dc.ChannelName].RmsDrc.Ratio = dc.RatioValue;
                mess.CompList[dc.ChannelName].RmsDrc.Thrd = dc.ThrdValue;
                MyDrcControl clip1 = (MyDrcControl)pnl_limit.Controls["Clip_" + dc.ChannelName];
                // The compressor threshold may not exceed the limiter threshold of its channel.
                // For example, compressor -10 against limiter -15 pulls the compressor to -15.
                if (clip1.ThrdValue < dc.ThrdValue)
                {
                    dc.ThrdValue = clip1.ThrdValue;
                    mess.CompList[dc.ChannelName].RmsDrc.Thrd = dc.ThrdValue;
                }
                SetCrtData(dc);
            }
            else
            {
                if (mess.CompList.ContainsKey(dc.ChannelName))
                {
                    MyDrcControl comp = (MyDrcControl)pnl_limit.Controls["Comp_" + dc.ChannelName];
                    // Lowering the limiter below the compressor drags the compressor down with it
                    // and moves the graph's threshold to match. For example, limiter -20 against
                    // compressor -15 makes both -20.
                    if (dc.ThrdValue < comp.ThrdValue)
                    {
                        comp.ThrdValue = dc.ThrdValue;
                        mess.CompList[dc.ChannelName].RmsDrc.Thrd = comp.ThrdValue;
                        this.Crt.Threshold = comp.ThrdValue;
                    }
                }
                mess.ClipList[dc.ChannelName].PeakDrc.Thrd = dc.ThrdValue;
                mess.ClipList[dc.ChannelName].PeakDrc.Release = dc.ReleaseValue;
            }
        }

        /// <summary>
        /// Handles a change on either strip. It writes the strip's values into the model, applies
        /// the release and threshold rules, and arms the timer for that channel's block.
        /// </summary>
        private void dc_ValueChanged(object sender, EventArgs e)
        {
            MyDrcControl dc = sender as MyDrcControl;
            DevMess mess = _dr["mess"] as DevMess;
            // A change of another channel or block still waiting for the timer is sent first.
            if (tm.Enabled && (tm.Channel != dc.ChannelName || tm.EqIndex != (dc.Name.Contains("Comp_") ? 0 : 1))) tm_Elapsed(tm, null);
            if (dc.Name.Contains("Comp_"))
            {
                // The direction of an attack or release change is worked out against the last
                // stored model value as "+", "-" or "=". The helper receives that direction along
                // with the new value.
                if (dc.Logo == MyDrcControl.DrcLogo.Attack || dc.Logo == MyDrcControl.DrcLogo.Release)
                {
                    string attackDir = "=", releaseDir = "=";
                    if (dc.AttackValue > mess.CompList[dc.ChannelName].RmsDrc.Attack)  attackDir = "+";
                    else if (dc.AttackValue < mess.CompList[dc.ChannelName].RmsDrc.Attack) attackDir = "-";
                    if (dc.ReleaseValue > mess.CompList[dc.ChannelName].RmsDrc.Release) releaseDir = "+";
                    else if (dc.ReleaseValue < mess.CompList[dc.ChannelName].RmsDrc.Release) releaseDir = "-";
                    dc.AttackValue = DevHelper.GetValidValue(dc.AttackValue, attackDir);
                    dc.ReleaseValue = DevHelper.GetValidValue(dc.ReleaseValue, releaseDir);
                }
                // The release-at-least-attack rule is applied after snapping, so the adjusted pair
                // is what gets stored.
                if (dc.ReleaseValue < dc.AttackValue) dc.ReleaseValue = dc.AttackValue;
                mess.CompList[dc.ChannelName].RmsDrc.Attack = dc.AttackValue;
                mess.CompList[dc.ChannelName].RmsDrc.Release = dc.ReleaseValue;
                mess.CompList[dc.ChannelName].RmsDrc.Hold = dc.HoldValue;
                mess.CompList[dc.ChannelName].RmsDrc.Knee = dc.KneeValue;
                mess.CompList[dc.ChannelName].RmsDrc.Ratio = dc.RatioValue;
                mess.CompList[dc.ChannelName].RmsDrc.Thrd = dc.ThrdValue;
                MyDrcControl clip = (MyDrcControl)pnl_limit.Controls["Clip_" + dc.ChannelName];
                if (clip.ThrdValue < dc.ThrdValue)
                {
                    dc.ThrdValue = clip.ThrdValue;
                    mess.CompList[dc.ChannelName].RmsDrc.Thrd = dc.ThrdValue;
                }
                SetCrtData(dc);
                // Marks the compressor block as the one the timer sends.
                tm.EqIndex = 0;
            }
            else
            {
                // Only a release edit snaps the limiter release. The compressor branch also snaps
                // on an attack edit.
                if (dc.Logo == MyDrcControl.DrcLogo.Release)
                {
                    string releaseDir = "=";
                    if (dc.ReleaseValue > mess.ClipList[dc.ChannelName].PeakDrc.Release)
                        releaseDir = "+";
                    else if (dc.ReleaseValue < mess.ClipList[dc.ChannelName].PeakDrc.Release)
                        releaseDir = "-";
                    dc.ReleaseValue = DevHelper.GetValidValue(dc.ReleaseValue, releaseDir);
                }
                if (mess.CompList.ContainsKey(dc.ChannelName))
                {
                    MyDrcControl comp = (MyDrcControl)pnl_limit.Controls["Comp_" + dc.ChannelName];
                    if (dc.ThrdValue < comp.ThrdValue)
                    {
                        comp.ThrdValue = dc.ThrdValue;
                        mess.CompList[dc.ChannelName].RmsDrc.Thrd = comp.ThrdValue;
                        this.Crt.Threshold = comp.ThrdValue;
                    }
                }
                mess.ClipList[dc.ChannelName].PeakDrc.Release = dc.ReleaseValue;
                mess.ClipList[dc.ChannelName].PeakDrc.Hold = dc.HoldValue;
                mess.ClipList[dc.ChannelName].PeakDrc.Knee = dc.KneeValue;
                mess.ClipList[dc.ChannelName].PeakDrc.Ratio = dc.RatioValue;
                mess.ClipList[dc.ChannelName].PeakDrc.Thrd = dc.ThrdValue;
                // Marks the limiter block as the one the timer sends. When thresholds were pulled
                // together, tm_Elapsed also sends the compressor.
                tm.EqIndex = 1;
            }
            // A change of another channel or block that was still pending went out above.
            tm.Channel = dc.ChannelName;
            // SynchronizingObject is the form, so Elapsed is marshalled onto the UI thread and
            // cannot run alongside these handlers.
            tm.Enabled = true;
        }
        /// <summary>
        /// The curve graph shows compressors only, so clicks only matter on a channel that has
        /// one.
        /// </summary>
        private void dc_MouseDown(object sender, MouseEventArgs e)
        {
            DevMess mess = _dr["mess"] as DevMess;
            MyDrcControl dc = sender as MyDrcControl;
            // Channels without a compressor leave the graph and the selection unchanged.
            if (!mess.CompList.ContainsKey(dc.ChannelName)) return;
            if (dc.Name.Contains("Clip_"))
            {
                // A click on a limiter strip moves the highlight to the compressor above it, which
                // is what the graph shows.
                dc.Activity = false;
                MyDrcControl comp1 = (MyDrcControl)this.pnl_limit.Controls[dc.Name.Replace("Clip", "Comp")];
                comp1.Activity = true;
                this.lbl_Chn.Text = comp1.Text;
                SetCrtData(comp1);
            }
            else
            {
                this.lbl_Chn.Text = dc.Text;
                SetCrtData(dc);
            }
            Crt.ChannelName = dc.ChannelName;
        }
        /// <summary>
        /// Loads the graph from a compressor strip. The bypass state is read from the limiter strip
        /// of the same channel, found by swapping "Comp" for "Clip" in the name, so that strip must
        /// exist.
        /// </summary>
        private void SetCrtData(MyDrcControl dc)
        {
            Crt.Threshold = dc.ThrdValue;
            Crt.Ratio = dc.RatioValue;
            Crt.Knee = dc.KneeValue;
            MyDrcControl clip = (MyDrcControl)this.pnl_limit.Controls[dc.Name.Replace("Comp", "Clip")];
            Crt.Bypass = clip.IsByPass;
        }
        /// <summary>
        /// A ratio dragged on the graph goes into the selected compressor strip and the model. It
        /// is then scheduled as a compressor send, and any pending send of another channel or block
        /// is flushed first.
        /// </summary>
        private void Crt_ButtonRateMoved(object sender, EventArgs e)
        {
            DevMess mess = _dr["mess"] as DevMess;
            MyDrcControl dc = (MyDrcControl)this.pnl_limit.Controls["Comp_" + Crt.ChannelName];
            dc.RatioValue = this.Crt.Ratio;
            mess.CompList[dc.ChannelName].RmsDrc.Ratio = this.Crt.Ratio;
            if (tm.Enabled && (tm.Channel != dc.ChannelName || tm.EqIndex != 0)) tm_Elapsed(tm, null);
            tm.Channel = dc.ChannelName; tm.EqIndex = 0;
            tm.Enabled = true;
        }

        /// <summary>
        /// Threshold dragged on the curve goes into the strip within its range, and the limiter rule
        /// then applies as for an edit on the strip itself.
        /// </summary>
        private void Crt_ButtonThdMoved(object sender, EventArgs e)
        {
            MyDrcControl dc = (MyDrcControl)this.pnl_limit.Controls["Comp_" + Crt.ChannelName];
            // The range check stops the graph from setting a value outside the strip's limits. For
            // example, with limits -60 to 0, a drag to -70 stores -60.
            dc.ThrdValue = Math.Max(dc.ThrdMinValue, Math.Min(dc.ThrdMaxValue, this.Crt.Threshold));
            dc_ValueChanged(dc, e);
        }
        /// <summary>
        /// Runs once, 150 ms after an edit that enabled the timer. Disabling first turns the
        /// AutoReset timer into a one-shot, so a burst of slider moves sends one frame per elapse
        /// instead of one per move. EqIndex 0 sends the compressor block and 1 sends the limiter
        /// block of tm.Channel. An edit of another channel or block calls it at once first.
        /// </summary>
        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tm.Enabled = false;
            DevMess mess = _dr["mess"] as DevMess;
            if (tm.EqIndex == 0)
            {
                FrameBuild.BuildFrame(_dr, mess.CompList[tm.Channel], (ushort)AudioModule.DRC, false);
            }
            else
            {
                FrameBuild.BuildFrame(_dr, mess.ClipList[tm.Channel], (ushort)AudioModule.DRC, false);
                // Equal thresholds are what the limiter's pull-down of the compressor leaves
                // behind, so in that case the compressor block is sent as well as the limiter
                // block.
                if (mess.CompList.ContainsKey(tm.Channel)
                    && mess.ClipList[tm.Channel].PeakDrc.Thrd == mess.CompList[tm.Channel].RmsDrc.Thrd
                   ) FrameBuild.BuildFrame(_dr, mess.CompList[tm.Channel], (ushort)AudioModule.DRC, false);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds no components here because none are
            // added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // An edit still waiting for the timer is sent before the timer goes.
                if (tm.Enabled) tm_Elapsed(tm, null);
                tm.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the strip panel fills the form and the left panel holds the graph,
        /// label and caption panel. The graph spans -90 to 21 on both axes with ratio 1 to 100
        /// until Initi overrides the ratio range. The timer's interval is 150 ms, and the label's
        /// "Out 3" text is replaced when a channel is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_limit = new AppControl.MyPanel();
            this.pnl_left = new AppControl.MyPanel();
            this.Crt = new AppControl.MyCompRatio();
            this.lbl_Chn = new AppControl.MyLable();
            this.pnl = new AppControl.MyPanel();
            this.line = new AppControl.MyLine();
            this.line2 = new AppControl.MyLine();
            this.tm = new AppControl.MyTimer();
            this.pnl_left.SuspendLayout();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_limit
            // 
            this.pnl_limit.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.pnl_limit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_limit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_limit.Location = new System.Drawing.Point(255, 0);
            this.pnl_limit.MouseWheelScroll = true;
            this.pnl_limit.Name = "pnl_limit";
            this.pnl_limit.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_limit.Size = new System.Drawing.Size(749, 575);
            this.pnl_limit.TabIndex = 2;
            // 
            // pnl_left
            // 
            this.pnl_left.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.pnl_left.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_left.Controls.Add(this.Crt);
            this.pnl_left.Controls.Add(this.lbl_Chn);
            this.pnl_left.Controls.Add(this.pnl);
            this.pnl_left.Controls.Add(this.line2);
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.Location = new System.Drawing.Point(0, 0);
            this.pnl_left.MouseWheelScroll = true;
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_left.Size = new System.Drawing.Size(255, 575);
            this.pnl_left.TabIndex = 1;
            // 
            // Crt
            // 
            this.Crt.ActiveBtnColor = System.Drawing.Color.Yellow;
            this.Crt.BackColor = System.Drawing.Color.Black;
            this.Crt.BtnColor = System.Drawing.Color.White;
            this.Crt.BtnFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Crt.BtnWidt = 14;
            this.Crt.Bypass = false;
            this.Crt.ChannelName = "";
            this.Crt.CurveColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(172)))), ((int)(((byte)(255)))));
            this.Crt.DrawValueText = true;
            this.Crt.Font = new System.Drawing.Font("宋体", 9F);
            this.Crt.InMaxValue = 21;
            this.Crt.InMinValue = -90;
            this.Crt.Knee = 0F;
            this.Crt.LineColor = System.Drawing.Color.Green;
            this.Crt.Location = new System.Drawing.Point(5, 34);
            this.Crt.MaxRate = 100F;
            this.Crt.MaxValue = 21;
            this.Crt.MinRate = 1F;
            this.Crt.MinValue = -90;
            this.Crt.Name = "Crt";
            this.Crt.Ratio = 1F;
            this.Crt.RexPd = 1F;
            this.Crt.Size = new System.Drawing.Size(242, 242);
            this.Crt.SteptValue = 15;
            this.Crt.TabIndex = 0;
            this.Crt.TableLeft = 25F;
            this.Crt.TableRight = 15F;
            this.Crt.TableTop = 20F;
            this.Crt.Threshold = -90F;
            this.Crt.TickColor = System.Drawing.Color.Yellow;
            this.Crt.TickFont = new System.Drawing.Font("宋体", 8F);
            this.Crt.ButtonThdMoved += new System.EventHandler(this.Crt_ButtonThdMoved);
            this.Crt.ButtonRateMoved += new System.EventHandler(this.Crt_ButtonRateMoved);
            // 
            // lbl_Chn
            // 
            this.lbl_Chn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.lbl_Chn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Chn.ForeColor = System.Drawing.Color.Red;
            this.lbl_Chn.Location = new System.Drawing.Point(3, 9);
            this.lbl_Chn.Name = "lbl_Chn";
            this.lbl_Chn.Size = new System.Drawing.Size(244, 22);
            this.lbl_Chn.TabIndex = 0;
            this.lbl_Chn.Text = "Out 3";
            this.lbl_Chn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Chn.TextStyle = AppControl.TextStyle.Normal;
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.Transparent;
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Single;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.Controls.Add(this.line);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl.Font = new System.Drawing.Font("宋体", 9F);
            this.pnl.Location = new System.Drawing.Point(1, 313);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(248, 260);
            this.pnl.TabIndex = 0;
            // 
            // line
            // 
            this.line.Dock = System.Windows.Forms.DockStyle.Top;
            this.line.LineColor = System.Drawing.SystemColors.ControlDark;
            this.line.Location = new System.Drawing.Point(1, 1);
            this.line.Name = "line";
            this.line.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.line.Size = new System.Drawing.Size(245, 10);
            this.line.TabIndex = 3;
            this.line.TabStop = false;
            // 
            // line2
            // 
            this.line2.Dock = System.Windows.Forms.DockStyle.Right;
            this.line2.LineColor = System.Drawing.SystemColors.ControlDark;
            this.line2.Location = new System.Drawing.Point(249, 1);
            this.line2.Name = "line2";
            this.line2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.line2.Size = new System.Drawing.Size(4, 572);
            this.line2.TabIndex = 2;
            this.line2.TabStop = false;
            // 
            // tm
            // 
            this.tm.Channel = null;
            this.tm.EqIndex = 0;
            this.tm.HlpfType = "0";
            this.tm.Interval = 150D;
            this.tm.SynchronizingObject = this;
            this.tm.Tag = null;
            // 
            // FrmLimiter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(1004, 575);
            this.Controls.Add(this.pnl_limit);
            this.Controls.Add(this.pnl_left);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLimiter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Limiters";
            this.Load += new System.EventHandler(this.FrmLimiter_Load);
            this.pnl_left.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

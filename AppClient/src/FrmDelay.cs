/*
 * Builds a delay editor for one device row. The constructor takes the input, output and route name
 * lists from the DataRow; on Load, Initi places one InDelayControl per input in the left panel and
 * one OutDelayControl per output in the right panel, centring the longer column. pBox_Paint then
 * draws the routing grid between the columns using offset_y and lineheight, which Initi sets.
 * Edits from a control's own events or from the Up/Down buttons write the new time or bypass flag
 * into the DevMess delay entry and pass that entry to FrameBuild.BuildFrame. curr holds the
 * control that Up/Down step, by the Tag of the checked step radio button.
 */
using AppControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DevOperate;
using AppHelper;

namespace AppClient
{
    public partial class FrmDelay : FormBase
    {
        /// <summary>
        /// Source of the name lists, the "mess" DevMess and the "defdt" parameter table; every
        /// handler reads "mess" from it again rather than caching it.
        /// </summary>
        DataRow _dr = null;
        List<string> _inputlist = new List<string>();
        List<string> _outputlist = new List<string>();
        List<string> _routelist = new List<string>();
        /// <summary>
        /// Target of Up/Down. Set by c_Click, or by Initi to the first output control; it stays
        /// null when there are no outputs, and then Up/Down do nothing.
        /// </summary>
        Control curr = null;
        /// <summary>
        /// Top y of the longer column's block and the length of the grid's vertical lines, computed
        /// in Initi and read by pBox_Paint.
        /// </summary>
        int offset_y = 0;
        int lineheight = 0;

        /// <summary>
        /// The casts require these columns to hold List&lt;string&gt; objects; anything else throws
        /// InvalidCastException before the form is built.
        /// </summary>
        public FrmDelay(DataRow dr)
        {
            _dr = dr;
            _inputlist = (List<string>)dr["inputlist"];
            _outputlist = (List<string>)dr["outputlist"];
            _routelist = (List<string>)dr["routelist"];
            InitializeComponent();
        }

        private void FrmDelay_Load(object sender, EventArgs e)
        {
            SetColor();
            Initi();
        }

        /// <summary>
        /// Rows are 26 high with 30 between them, so n rows span n*56-30. Example: 3 inputs, 2
        /// outputs, pnl_In height 560 gives offset_y = (560-168+30)/2 = 211 and lineheight = 138.
        /// </summary>
        public void Initi()
        {
            DevMess sm = _dr["mess"] as DevMess;
            DataTable indt = _dr["defdt"] as DataTable;
            // Only the first matching row of each set is read, so "defdt" needs at least one
            // Delay/Time row per direction once any control reads its limits.
            DataRow[] idr = indt.Select("module='Delay' and chntype='In' and parmname='Time'");
            DataRow[] odr = indt.Select("module='Delay' and chntype='Out' and parmname='Time'");
            CultureInfo ci = CultureInfo.InvariantCulture;
            int outspan = 30;
            int inrate = 26;
            bool isinmoreout = false;

            // The column with more entries sets the offset; on a tie the output column is used.
            if (_inputlist.Count > _outputlist.Count)
            {
                offset_y = (pnl_In.Height - (inrate + outspan) * _inputlist.Count + outspan) / 2;
                lineheight = (inrate + outspan) * _inputlist.Count - outspan;
                isinmoreout = true;
            }
            else
            {
                offset_y = (pnl_Out.Height - (inrate + outspan) * _outputlist.Count + outspan) / 2;
                lineheight = (inrate + outspan) * _outputlist.Count - outspan;
                isinmoreout = false;
            }

            // With equal counts the inputs are shifted down half a row (see below), so the
            // verticals are lengthened by half a pitch, 28, to reach the last input.
            if (_inputlist.Count == _outputlist.Count)
            {
                lineheight = lineheight + (inrate + outspan) / 2;
            }

            pnl_In.Controls.Clear();
            foreach (string ploc in _inputlist)
            {
                InDelayControl idc = new InDelayControl();
                idc.InputText = sm.InputNames[ploc];
                idc.SetLableText(AppCommon.GetText("C0029"));
                idc.Name = ploc;
                // Only inputs with a DelayList entry get limits and handlers; the others stay
                // read-only as built, never raise c_Click, and so can never become curr.
                if (sm.DelayList.ContainsKey(ploc))
                {
                    idc.ReadOnly = false;
                    idc.IsByPass = Convert.ToBoolean(sm.DelayList[ploc].Delay.Bypass);
                    idc.StepValue = (float)Convert.ToDecimal(idr[0]["step"].ToString(), ci);
                    idc.MinValue = (float)Convert.ToDecimal(idr[0]["minvalue"].ToString(), ci);
                    idc.MaxValue = (float)Convert.ToDecimal(idr[0]["maxvalue"].ToString(), ci);
                    idc.Fs = (float)Convert.ToDecimal(idr[0]["fixedval"].ToString(), ci);
                    idc.Value = sm.DelayList[ploc].Delay.Time;
                    idc.ByPassButtonClick += new EventHandler(im_ByPassButtonClick);
                    idc.ValueChanged += new System.EventHandler(im_ValueChanged);
                    idc.Click += new EventHandler(c_Click);
                }
                // The longer column sits at offset_y. The shorter one moves down by addtop; with a
                // control height of 26 that is 26+30-15-13 = 28, half a row pitch.
                if (isinmoreout == true)
                {
                    idc.Top = offset_y + (idc.Height + outspan) * _inputlist.IndexOf(ploc);
                }
                else
                {
                    int addtop = idc.Height + outspan - outspan / 2 - idc.Height / 2;
                    idc.Top = offset_y + addtop + (idc.Height + outspan) * _inputlist.IndexOf(ploc);
                }
                // Right-aligned so the input controls sit against the picture box.
                idc.Left = pnl_In.Width - idc.Width;
                pnl_In.Controls.Add(idc);
            }

            pnl_Out.Controls.Clear();
            foreach (string ploc in _outputlist)
            {
                OutDelayControl odc = new OutDelayControl();
                odc.OutputText = sm.OutputNames[ploc];
                odc.SetLableText(AppCommon.GetText("C0029"));
                odc.Name = ploc;
                // Unlike inputs, outputs index DelayList without a ContainsKey check, so each
                // output name needs an entry or a KeyNotFoundException is thrown.
                odc.IsByPass = Convert.ToBoolean(sm.DelayList[ploc].Delay.Bypass);
                odc.StepValue = (float)Convert.ToDecimal(odr[0]["step"].ToString(), ci);
                odc.MinValue = (float)Convert.ToDecimal(odr[0]["minvalue"].ToString(), ci);
                odc.MaxValue = (float)Convert.ToDecimal(odr[0]["maxvalue"].ToString(), ci);
                odc.Fs = (float)Convert.ToDecimal(odr[0]["fixedval"].ToString(), ci);
                odc.Value = sm.DelayList[ploc].Delay.Time;
                if (isinmoreout == true)
                {
                    // Same half-pitch shift as for inputs, with offset_y folded into addtop.
                    int addtop = offset_y + odc.Height + outspan - outspan / 2 - odc.Height / 2;
                    odc.Top = addtop + (odc.Height + outspan) * _outputlist.IndexOf(ploc);
                }
                else
                {
                    odc.Top = offset_y + (odc.Height + outspan) * _outputlist.IndexOf(ploc);
                }
                odc.ByPassButtonClick += new EventHandler(om_ByPassButtonClick);
                odc.ValueChanged += new System.EventHandler(om_ValueChanged);
                odc.Click += new EventHandler(c_Click);
                pnl_Out.Controls.Add(odc);
                // Reassigned on each pass to the first output control, so it ends pointing at that
                // control.
                curr = pnl_Out.Controls[0];
            }
        }

        private void pBox_Paint(object sender, PaintEventArgs e)
        {
            // The indicator buttons are added on the first paint only: adding or removing child
            // controls on every paint makes the box repaint without end.
            bool addLights = pBox.Controls.Count == 0;
            Graphics g = e.Graphics;

            Pen pen = new Pen(Color.FromArgb(153, 153, 153), 2);
            // The width is split into Count+1 equal gaps, and vertical i is drawn at linespan*i.
            // Example: width 211 and 3 inputs give 52.75; Decimal.ToInt32 truncates this to 52, so
            // the verticals fall at 52, 104 and 156.
            decimal linespan = Convert.ToDecimal(pBox.Width) / (_inputlist.Count + 1);
            for (int i = 1; i <= _inputlist.Count; i++)
            {
                g.DrawLine(pen, Decimal.ToInt32(linespan) * i, offset_y, Decimal.ToInt32(linespan) * i, offset_y + lineheight);
            }

            int capturewidth = 12;
            // pnl_In children are indexed in the order Initi added them, which follows _inputlist,
            // so child i-1 pairs with vertical i. Each gets a green light where its horizontal
            // line meets that vertical.
            for (int i = 1; i <= pnl_In.Controls.Count; i++)
            {
                Control c = pnl_In.Controls[i - 1];
                MyLightButton light = new MyLightButton();
                light.Size = new Size(capturewidth, capturewidth);
                light.NormalColor = Color.Green;
                light.BorderColor = Color.Green;
                light.Enabled = false;
                light.Location = new Point(Decimal.ToInt32(linespan) * i - capturewidth / 2, c.Top + c.Height / 2 - capturewidth / 2);
                // The lines are drawn again on every paint because Graphics output is not kept
                // between paints. Only the lights are limited to the first pass.
                if (addLights) pBox.Controls.Add(light); else light.Dispose();
                g.DrawLine(pen, 0, c.Top + c.Height / 2, Decimal.ToInt32(linespan) * i, c.Top + c.Height / 2);
            }
            int lightwidth = 12;
            for (int i = 1; i <= pnl_Out.Controls.Count; i++)
            {
                Control c = pnl_Out.Controls[i - 1];
                // Inputs whose route names this output, taken from the text before the '-'.
                List<string> routedInputs = new List<string>();
                // Routes are "input-output" strings. The output name is the text after '-', and
                // the input name is the text before it.
                foreach (string r in _routelist)
                {
                    if (r.Split('-')[1] == c.Name)
                    {
                        routedInputs.Add(r.Split('-')[0]);
                    }
                }
                // A string sort puts "In10" before "In2", so the first element is not always the
                // lowest input; the numeric minimum is found below instead.
                routedInputs.Sort();
                int startcol = 0;
                // minn starts at 100, so input numbers are expected below 100. startcol ends as the
                // column index of the lowest-numbered routed input.
                int minn = 100;
                for (int j = 1; j <= routedInputs.Count; j++)
                {
                    // "In3" gives 3. A name that is not "In" followed by digits throws
                    // FormatException.
                    int innum = int.Parse(routedInputs[j - 1].Replace("In", ""));
                    // Position in _inputlist; -1 for an input that is not listed, which places its
                    // light at x = -6, left of the box.
                    int col = _inputlist.IndexOf(routedInputs[j - 1]);
                    if (innum < minn)
                    {
                        minn = innum;
                        startcol = col;
                    }

                    MyLightButton light = new MyLightButton();
                    // Named with the same "input-output" form as the route string.
                    light.Name = routedInputs[j - 1] + "-" + c.Name;
                    light.Size = new Size(lightwidth, lightwidth);
                    light.NormalColor = Color.FromArgb(200, 50, 162, 228);
                    light.BorderColor = Color.FromArgb(200, 50, 162, 228);
                    light.Enabled = false;
                    light.Location = new Point(Decimal.ToInt32(linespan) * (col + 1) - lightwidth / 2, c.Top + c.Height / 2 - lightwidth / 2);
                    if (addLights) pBox.Controls.Add(light); else light.Dispose();
                }
                // The output's horizontal line runs from its leftmost routed input's vertical to
                // the right edge. With no routes startcol stays 0, and the line starts at the first
                // vertical.
                g.DrawLine(pen, (startcol + 1) * Decimal.ToInt32(linespan), c.Top + c.Height / 2, pBox.Width, c.Top + c.Height / 2);
            }
            // Only the pen is disposed here; the Graphics belongs to the paint event.
            pen.Dispose();

        }

        /// <summary>
        /// Convert.ToByte(bool) stores 1 or 0 in the entry named by the control, and that entry is
        /// rebuilt into a frame.
        /// </summary>
        void im_ByPassButtonClick(object sender, EventArgs e)
        {
            DevMess sm = _dr["mess"] as DevMess;
            InDelayControl idc = sender as InDelayControl;
            sm.DelayList[idc.Name].Delay.Bypass = Convert.ToByte(idc.IsByPass);
            FrameBuild.BuildFrame(_dr, sm.DelayList[idc.Name]);
        }

        /// <summary>
        /// Copies the control's new time into its delay entry and rebuilds the frame for that entry
        /// only.
        /// </summary>
        void im_ValueChanged(object sender, EventArgs e)
        {
            DevMess sm = _dr["mess"] as DevMess;
            InDelayControl idc = sender as InDelayControl;
            sm.DelayList[idc.Name].Delay.Time = idc.Value;
            FrameBuild.BuildFrame(_dr, sm.DelayList[idc.Name]);
        }

        /// <summary>
        /// Output counterpart of im_ByPassButtonClick, keyed by the output control's name.
        /// </summary>
        void om_ByPassButtonClick(object sender, EventArgs e)
        {
            DevMess sm = _dr["mess"] as DevMess;
            OutDelayControl odc = sender as OutDelayControl;
            sm.DelayList[odc.Name].Delay.Bypass = Convert.ToByte(odc.IsByPass);
            FrameBuild.BuildFrame(_dr, sm.DelayList[odc.Name]);
        }

        /// <summary>
        /// Output counterpart of im_ValueChanged.
        /// </summary>
        void om_ValueChanged(object sender, EventArgs e)
        {
            DevMess sm = _dr["mess"] as DevMess;
            OutDelayControl odc = sender as OutDelayControl;
            sm.DelayList[odc.Name].Delay.Time = odc.Value;
            FrameBuild.BuildFrame(_dr, sm.DelayList[odc.Name]);
        }

        /// <summary>
        /// The loop stops at the checked radio button; if none were checked, ctrl would end as the
        /// last one seen. Its Tag is parsed invariantly, so "0.1" means 0.1 in any locale. Example:
        /// value 5.00 with step 0.1 gives 5.1, or MaxValue if 5.1 is above it.
        /// </summary>
        private void btn_Up_Click(object sender, EventArgs e)
        {
            if (curr != null)
            {
                CultureInfo ci = CultureInfo.InvariantCulture;
                DevMess sm = _dr["mess"] as DevMess;
                MyRadioButton ctrl = null;
                foreach (Control c in pnl.Controls)
                {
                    if (c is MyRadioButton)
                    {
                        ctrl = c as MyRadioButton;
                        if (ctrl.Checked == true)
                        {
                            break;
                        }
                    }
                }
                // Any curr that is not an input control is treated as an output control; c_Click
                // and Initi only ever store these two types.
                if (curr is InDelayControl)
                {
                    InDelayControl idc = curr as InDelayControl;
                    float v = idc.Value + (float)Convert.ToDecimal(ctrl.Tag.ToString(), ci);
                    if (v > idc.MaxValue)
                        idc.Value = idc.MaxValue;
                    else
                        idc.Value = v;
                    sm.DelayList[idc.Name].Delay.Time = idc.Value;
                    FrameBuild.BuildFrame(_dr, sm.DelayList[idc.Name]);
                }
                else
                {
                    OutDelayControl odc = curr as OutDelayControl;
                    float v = odc.Value + (float)Convert.ToDecimal(ctrl.Tag.ToString(), ci);
                    if (v > odc.MaxValue)
                        odc.Value = odc.MaxValue;
                    else
                        odc.Value = v;
                    sm.DelayList[odc.Name].Delay.Time = odc.Value;
                    FrameBuild.BuildFrame(_dr, sm.DelayList[odc.Name]);
                }
            }
        }

        /// <summary>
        /// Mirror of btn_Up_Click: subtracts the step and clamps at MinValue. Example: 0.05 minus
        /// 0.1 with a MinValue of 0 gives 0.
        /// </summary>
        private void btn_Down_Click(object sender, EventArgs e)
        {
            if (curr != null)
            {
                CultureInfo ci = CultureInfo.InvariantCulture;
                DevMess sm = _dr["mess"] as DevMess;
                MyRadioButton ctrl = null;
                foreach (Control c in pnl.Controls)
                {
                    if (c is MyRadioButton)
                    {
                        ctrl = c as MyRadioButton;
                        if (ctrl.Checked == true)
                        {
                            break;
                        }
                    }
                }
                if (curr is InDelayControl)
                {
                    InDelayControl idc = curr as InDelayControl;
                    float v = idc.Value - (float)Convert.ToDecimal(ctrl.Tag.ToString(), ci);
                    if (v < idc.MinValue)
                        idc.Value = idc.MinValue;
                    else
                        idc.Value = v;
                    sm.DelayList[idc.Name].Delay.Time = idc.Value;
                    FrameBuild.BuildFrame(_dr, sm.DelayList[idc.Name]);
                }
                else
                {
                    OutDelayControl odc = curr as OutDelayControl;
                    float v = odc.Value - (float)Convert.ToDecimal(ctrl.Tag.ToString(), ci);
                    if (v < odc.MinValue)
                        odc.Value = odc.MinValue;
                    else
                        odc.Value = v;
                    sm.DelayList[odc.Name].Delay.Time = odc.Value;
                    FrameBuild.BuildFrame(_dr, sm.DelayList[odc.Name]);
                }
            }
        }

        /// <summary>
        /// Wired only to output controls and to inputs that have a DelayList entry.
        /// </summary>
        private void c_Click(object sender, EventArgs e) 
        {
            curr = sender as Control;
        }

        /// <summary>
        /// Load calls this before Initi; it tints only the two step buttons with the shared
        /// application colour.
        /// </summary>
        public void SetColor()
        {
            Color fc = ControlMess.AppColor;
            btn_Up.BaseColor = fc;
            btn_Down.BaseColor = fc;
        }

    }
}

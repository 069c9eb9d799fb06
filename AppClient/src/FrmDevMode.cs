/*
 * Shows one device's routing matrix: input channel strips on the left panel, output strips on the
 * right, and a picture box between them on which connection lines and crosspoint buttons are
 * drawn. DevRow and CMenu must be set before the form loads, because Load and RefreshText read the
 * row and write menu item text. Load fills the title and labels, then Initi reads the input,
 * output and route lists and the DevMess from the row, lays out the strips and stores offset_y and
 * lineheight for pBox_Paint to draw with. Clicking a strip button or crosspoint opens a modal
 * editor; afterwards the button tags are re-read from the DevMess and the project is marked
 * unsaved. SetEnable and SetState are called from outside to lock the form while commands run and
 * to update the online light.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    public partial class FrmDevMode : Win8Base
    {
        private Panel pnl_Main;
        public PictureBox pBox;
        private Panel pnl_Out;
        private Panel pnl_In;
        private Panel pnl;
        private MyLightButton btn_State;
        private MyLine myLine1;
        private Label lab_Dev;
        private Label lab_Id;
        /// <summary>
        /// Top of the first row in both side panels, set by Initi and read by pBox_Paint as the
        /// start of the vertical input lines.
        /// </summary>
        private int offset_y = 0;
        /// <summary>
        /// Length of the vertical input lines, set by Initi from the longer of the two lists.
        /// </summary>
        private int lineheight = 0;

        /// <summary>
        /// Start as empty lists; Initi replaces all three with the List objects stored in the row,
        /// so a cast shares them rather than copying.
        /// </summary>
        private List<string> _inputlist = new List<string>();
        private List<string> _outputlist = new List<string>();
        private List<string> _routelist = new List<string>();
        /// <summary>
        /// Must be assigned before Load; the code indexes it by the columns xh, devname, unit,
        /// inputlist, outputlist, routelist and mess.
        /// </summary>
        private DataRow _devRow = null; public FrmDevMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the list currently held, which is the row's own list once Initi has run.
        /// </summary>
        public List<string> InputList
        {
            get { return _inputlist; }
        }
        public List<string> OutputList
        {
            get { return _outputlist; }
        }
        public List<string> RouteList
        {
            get { return _routelist; }
        }

        public DataRow DevRow
        {
            get { return _devRow; }
            set { _devRow = value; }
        }
        /// <summary>
        /// True while SetEnable(false) is in force; FrmDevMode_FormClosing cancels closing during
        /// that time.
        /// </summary>
        private bool _loading = false;
        /// <summary>
        /// Shared context menu; it must be set through CMenu before Load, since RefreshText writes
        /// the text of its cm_DevName item.
        /// </summary>
        private MyContextMenuStrip _cMenu = null;

        public MyContextMenuStrip CMenu
        {
            get { return _cMenu; }
            set { _cMenu = value; }
        }
        private void FrmDevMode_Load(object sender, EventArgs e)
        {
            RefreshText(_devRow["xh"].ToString());
            // Initi must run before BindCMenu so the strips it creates, and their child buttons,
            // receive the context menu too.
            Initi();
            _cMenu.Items["cm_DevName"].Text = _devRow["devname"] + " - " + _devRow["unit"];
            // Runs only once, in Load, so crosspoint buttons added later in pBox_Paint are not
            // bound by it.
            BindCMenu(pnl_Main);
            _cMenu.Opening += CMenu_Opening;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initi()
        {
            _inputlist = (List<string>)_devRow["inputlist"];
            _outputlist = (List<string>)_devRow["outputlist"];
            _routelist = (List<string>)_devRow["routelist"];
            // Emptying the box makes the next paint see no children and add the crosspoint buttons
            // again for the new lists.
            pBox.Controls.Clear();
            DevMess dm = _devRow["mess"] as DevMess;
            int area = 4;
            bool isOutLarge = false;

            // The longer list sets the vertical layout with a row pitch of 30+4 = 34. For 8 inputs
            // in a 316px panel, offset_y = (316-272+4)/2 = 24 and lineheight = 272-4 = 268. Equal
            // counts fall to the output branch.
            if (_inputlist.Count > _outputlist.Count)
            {
                offset_y = (pnl_In.Height - (30 + area) * _inputlist.Count + area) / 2;
                lineheight = (30 + area) * _inputlist.Count - area;
                isOutLarge = true;
            }
            else
            {
                offset_y = (pnl_Out.Height - (30 + area) * _outputlist.Count + area) / 2;
                lineheight = (30 + area) * _outputlist.Count - area;
                isOutLarge = false;
            }
            // With equal counts the inputs are shifted down half a row, so the lines are
            // lengthened by 34/2 = 17 to still reach the last input row.
            if (_inputlist.Count == _outputlist.Count)
            {
                lineheight += (area + 30) / 2;
            }

            pnl_In.Controls.Clear();
            foreach (string s in _inputlist)
            {
                InputModel im = new InputModel();
                // The strip's Name is the input name; later lookups in DevMess and the click
                // handlers depend on it.
                im.SetLableText(AppCommon.GetText("C0012")); im.InText = dm.InputNames[s]; im.InputName = s; im.Name = s;
                // Inputs without a delay entry hide their delay button; SetInTip also stops before
                // setting a delay tag for them.
                if (!dm.DelayList.ContainsKey(s)) { im.ShowDelay = false; }
                // Right-aligns the strip in the left panel so that it meets the picture box.
                im.Mute = Convert.ToBoolean(dm.GainList[s].Gain.Mute); im.Left = (pnl_In.Width) - im.Width;
                if (isOutLarge)
                {
                    // IndexOf gives the list position, so a name that appears twice lands on the
                    // row of its first occurrence.
                    im.Top = offset_y + (im.Height + area) * _inputlist.IndexOf(s);
                }
                else
                {
                    // Shift of half a row: for a 30px row and area 4, shift = 30+4-2-15 = 17, so rows
                    // land centered between neighbours.
                    int shift = im.Height + area - (area / 2) - (im.Height / 2);
                    im.Top = offset_y + shift + (im.Height + area) * _inputlist.IndexOf(s);
                }
                im.ButtonClick += new EventHandler(im_ButtonClick);
                pnl_In.Controls.Add(im);
                // Called after the strip is created because it looks up the strip's child buttons
                // by name.
                SetInTip(dm, im);
            }
            pnl_Out.Controls.Clear();
            foreach (string s in _outputlist)
            {
                OutputModel om = new OutputModel();
                om.SetLableText(AppCommon.GetText("C0013")); om.OutText = dm.OutputNames[s]; om.Name = s; om.OutputName = s;

                // Outputs sit at the left edge of the right panel, against the picture box.
                om.Left = 0;
                if (isOutLarge)
                {
                    // When the inputs are the longer list, outputs start half a row lower; with
                    // 30px strips this is offset_y + 30+4-2-15 = offset_y + 17.
                    int firstTop = offset_y + om.Height + area - (area / 2) - (om.Height / 2);
                    om.Top = firstTop + (om.Height + area) * _outputlist.IndexOf(s);
                }
                else { om.Top = offset_y + (om.Height + area) * _outputlist.IndexOf(s); }

                om.ButtonClick += new EventHandler(om_ButtonClick);
                pnl_Out.Controls.Add(om); SetOutTip(dm, om);
            }
        }
        /// <summary>
        /// 重新改变窗口标题text
        /// </summary>
        public void RefreshText(string xh)
        {
            // The title becomes "<xh> devname"; SetState calls this again with the xh of the
            // matched project row.
            this.Text = "<" + xh + "> " + _devRow["devname"].ToString();
            lab_Id.Text = "ID " + xh;
            lab_Dev.Text = _devRow["unit"].ToString();
            _cMenu.Items["cm_DevName"].Text = _devRow["devname"] + " - " + _devRow["unit"];
        }
        /// <summary>
        /// 绘制连接线
        /// </summary>
        private void pBox_Paint(object sender, PaintEventArgs e)
        {
            // The crosspoint buttons are added on the first paint after Initi only: adding or
            // removing child controls on every paint makes the box repaint without end.
            bool addLights = pBox.Controls.Count == 0;
            Graphics g = e.Graphics;
            Color color = Color.FromArgb(153, 153, 153);
            // Disposed at the end of the paint.
            Pen pen = new Pen(color, 2);
            // Column spacing for the input lines; integer division, so with 123px and 3 inputs
            // span = 30 and lineindex centers the leftover (123-120)/2 = 1.5px.
            float span = pBox.Width / (_inputlist.Count + 1);
            float lineindex = (pBox.Width - span * (_inputlist.Count + 1)) / 2;
            for (int i = 1; i <= _inputlist.Count; i++)
            { g.DrawLine(pen, lineindex + span * i, offset_y, lineindex + span * i, offset_y + lineheight); }
            // Each input gets a small black, disabled marker where its row meets its own column.
            int lightButton = 10;
            // The panel's children are in the order Initi added them, so child i-1 is input i and
            // matches column i.
            for (int i = 1; i <= pnl_In.Controls.Count; i++)
            {
                Control con = pnl_In.Controls[i - 1];
                MyLightButton mlb = new MyLightButton();
                mlb.Size = new Size(lightButton, lightButton);
                mlb.NormalColor = Color.Black;
                mlb.BorderColor = Color.Black;
                mlb.Enabled = false;
                // The marker is centered on the column x and on the strip's vertical middle.
                mlb.Location = new Point(Convert.ToInt32(lineindex + span * i - lightButton / 2), (con.Top + con.Height / 2) - lightButton / 2);
                if (addLights) pBox.Controls.Add(mlb); else mlb.Dispose();
                // Horizontal line from the box's left edge to this input's column.
                g.DrawLine(pen, 0, con.Top + con.Height / 2, span * i, con.Top + con.Height / 2);
            }

            int mixGainButton = 12;
            for (int i = 1; i <= pnl_Out.Controls.Count; i++)
            {
                Control outcon = pnl_Out.Controls[i - 1];
                List<string> clist = new List<string>();
                // A route counts for this output when the part after '-' is the output name; the
                // part before '-' is taken as the input name.
                foreach (string s in _routelist)
                {
                    if (s.Split('-')[1] == outcon.Name) { clist.Add(s.Split('-')[0]); }
                }
                // Sorting is by string, so "In10" comes before "In2"; the leftmost input is
                // therefore found below by parsing the number, not by taking the first entry.
                clist.Sort();
                int lightindex = 0;
                // Only input numbers below 100 can set lightindex; if none do, or there are no
                // routes, lightindex stays 0, the first column.
                int minnum = 100;
                for (int j = 1; j <= clist.Count; j++)
                {
                    // Expects names of the form "In" followed by digits; int.Parse throws on
                    // anything else.
                    int innum = int.Parse(clist[j - 1].Replace("In", ""));
                    if (innum < minnum) { minnum = innum; lightindex = _inputlist.IndexOf(clist[j - 1]); }
                    MyLightButton mlb = new MyLightButton();
                    // The button name repeats the route format, input-output, and btn_Click hands
                    // it to FrmMixGain.
                    mlb.Name = clist[j - 1] + "-" + outcon.Name;
                    mlb.Size = new Size(mixGainButton, mixGainButton);
                    mlb.NormalColor = Color.FromArgb(200, 50, 162, 228);
                    mlb.HoverColor = mlb.NormalColor;
                    mlb.BorderColor = Color.Black;
                    // Placed where the routed input's column crosses this output's row.
                    mlb.Location = new Point(Convert.ToInt32(lineindex + span * (_inputlist.IndexOf(clist[j - 1]) + 1) - (mixGainButton / 2)), (outcon.Top + outcon.Height / 2) - (mixGainButton / 2));
                    mlb.Click += new EventHandler(btn_Click);
                    if (addLights) pBox.Controls.Add(mlb); else mlb.Dispose();
                }
                // Runs from the column of the lowest-numbered routed input to the right edge. For
                // routes In3-Out1 and In1-Out1, Out1's line starts at In1's column.
                g.DrawLine(pen, ((lightindex + 1) * span), outcon.Top + outcon.Height / 2, pBox.Width, outcon.Top + outcon.Height / 2);
            }
            pen.Dispose(); }
        /// <summary>
        /// 打开MixGain设置窗口
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            MyLightButton btn = sender as MyLightButton;
            // Opens the mix gain editor for the clicked crosspoint, identified by its input-output
            // name.
            FrmMixGain fm = new FrmMixGain(_devRow, btn.Name) { Text = AppCommon.GetText("C0011") };
            fm.ShowDialog();
            // Marked unsaved once the dialog closes, whether or not anything was changed.
            CSysMess.Saved = false;
        }
        private void im_ButtonClick(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;
            // The clicked button's parent is the strip, whose Name is the channel name.
            InputModel im = btn.Parent as InputModel;
            OpenTabForm(im.Name, btn.Name);
            // Tags are re-read after the modal editor closes so they show the values it may have
            // changed.
            RefreshTips();
        }
        public void RefreshTips()
        {
            SetInputBtnTips();
            SetOutputBtnTips();
        }
        private void om_ButtonClick(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;
            OutputModel om = btn.Parent as OutputModel;
            OpenTabForm(om.Name, btn.Name);
            RefreshTips();
        }
        /// <summary>
        /// 打开TabForm
        /// </summary>
        private void OpenTabForm(string chname, string openname)
        {
            // A detached or deleted row means the device is gone from the project, so no editor
            // opens.
            if (_devRow.RowState == DataRowState.Detached || _devRow.RowState == DataRowState.Deleted) return;
            FrmAudioCtl fa = new FrmAudioCtl()
            {
                DevRow = _devRow,
                InputList = _inputlist,
                OutputList = _outputlist,
                RouteList = _routelist,
                Channel = chname,
                OpenName = openname,
                Text = "<" + _devRow["xh"] + "> " + _devRow["devname"]
            };
            fa.ShowDialog();
            CSysMess.Saved = false;
        }
        /// <summary>
        /// 设置输入相关按钮提示
        /// </summary>
        private void SetInTip(DevMess dm, InputModel im)
        {
            MyBaseButton btn = im.Controls["NoiseGate"] as MyBaseButton;
            // NoiseGate shows "Bypass" or its threshold, such as "-40dB".
            if (dm.NgBypassList[im.Name].Bypass.BpValue == 1)
            {
                btn.Tag = "Bypass";
            }
            else
            {
                btn.Tag = dm.NoiseGateList[im.Name].RmsDrc.Thrd + "dB";
            }

            MyBaseButton btnIGain = im.Controls["IGain"] as MyBaseButton;
            // A mute value of 1 shows "Mute" and mutes the strip; any other value shows the gain,
            // such as "0dB".
            if (dm.GainList[im.Name].Gain.Mute == 1)
            {
                btnIGain.Tag = "Mute";
                im.Mute = true;
            }
            else
            {
                btnIGain.Tag = dm.GainList[im.Name].Gain.Value + "dB";
                im.Mute = false;
            }
            MyBaseButton btnIPEQ = im.Controls["IPEQ"] as MyBaseButton;
            // The PEQ tag stays "== Flat ==" only while every band has zero gain; the first
            // nonzero band ends the loop.
            string itext = "== Flat ==";
            for (int i = 0; i < dm.PeqList[im.Name].Length; i++)
            {
                if (dm.PeqList[im.Name][i].Peq.Gain != 0) { itext = "~~~~~~~~~"; break; }
            }
            btnIPEQ.Tag = itext;
            MyBaseButton btnDelay = im.Controls["Delay"] as MyBaseButton;
            // Inputs without a delay entry keep their delay button without a tag.
            if (!dm.DelayList.ContainsKey(im.Name)) return;
            if (dm.DelayList[im.Name].Delay.Bypass == 1)
            {
                btnDelay.Tag = "Bypass";
            }
            else
            {
                btnDelay.Tag = dm.DelayList[im.Name].Delay.Time + "ms";
            }
        }
        /// <summary>
        /// 设置输入相关按钮提示
        /// </summary>
        private void SetInputBtnTips()
        {
            // Skips all work once the device row has left the project.
            if (_devRow.RowState == DataRowState.Deleted || _devRow.RowState == DataRowState.Detached) return;
            DevMess dm = _devRow["mess"] as DevMess;
            foreach (Control c in pnl_In.Controls)
            {
                if (!(c is InputModel)) { continue; }
                InputModel im = c as InputModel;
                // Strips whose name is no longer in the device's input names are skipped rather
                // than looked up.
                if (!dm.InputNames.ContainsKey(im.Name)) { continue; }
                SetInTip(dm, im);
            }
        }
        /// <summary>
        /// 设置输出相关按钮提示
        /// </summary>
        private void SetOutTip(DevMess dm, OutputModel om)
        {
            MyBaseButton btnOPEQ = om.Controls["OPEQ"] as MyBaseButton;
            string itext = "== Flat ==";
            for (int i = 0; i < dm.PeqList[om.Name].Length; i++)
            {
                if (dm.PeqList[om.Name][i].Peq.Gain != 0) { itext = "~~~~~~~~~"; break; }
            }
            btnOPEQ.Tag = itext;
            MyBaseButton btnOGain = om.Controls["OGain"] as MyBaseButton;
            if (dm.GainList[om.Name].Gain.Mute == 1)
            {
                btnOGain.Tag = "Mute";
                om.Mute = true;
            }
            else
            {
                btnOGain.Tag = dm.GainList[om.Name].Gain.Value + "dB";
                om.Mute = false;
            }
            MyBaseButton btnDelay = om.Controls["Delay"] as MyBaseButton;
            if (dm.DelayList[om.Name].Delay.Bypass == 1)
            {
                btnDelay.Tag = "Bypass";
            }
            else
            {
                btnDelay.Tag = dm.DelayList[om.Name].Delay.Time + "ms";
            }
            MyBaseButton btnLimiter = om.Controls["Limiter"] as MyBaseButton;
            // The limiter tag shows "Bypass" when the clip bypass value is 1, otherwise the
            // compressor or clip threshold.
            if (dm.ClipBypassList[om.Name].Bypass.BpValue == 1)
            {
                btnLimiter.Tag = "Bypass";
            }
            else
            {
                string tip;
                // The choice depends on whether the compressor list has any entries at all. With a
                // threshold of -10 and a ratio of 4 the tag reads "-10dB @ 4:1"; otherwise it
                // shows only the clip peak threshold.
                if (dm.CompList.Keys.Count > 0)
                {
                    tip = dm.CompList[om.Name].RmsDrc.Thrd + "dB"; tip += " @ " + dm.CompList[om.Name].RmsDrc.Ratio + ":1";
                    btnLimiter.Tag = tip;
                }
                else
                {
                    tip = dm.ClipList[om.Name].PeakDrc.Thrd + "dB";
                    btnLimiter.Tag = tip;
                }
            }
        }
        /// <summary>
        /// 设置输出相关按钮提示
        /// </summary>
        private void SetOutputBtnTips()
        {
            if (_devRow.RowState == DataRowState.Deleted || _devRow.RowState == DataRowState.Detached) return;
            DevMess dm = _devRow["mess"] as DevMess;
            foreach (Control c in pnl_Out.Controls)
            {
                if (!(c is OutputModel)) { continue; }
                OutputModel om = c as OutputModel;
                if (!dm.OutputNames.ContainsKey(om.Name)) { continue; }
                SetOutTip(dm, om);
            }
        }
        /// <summary>
        /// 设置设备设置状态(执行命令时禁用界面)
        /// </summary>
        public void SetEnable(bool enable)
        {
            // Locks the strips and crosspoints while a device command runs; SetEnable(true)
            // unlocks them.
            pnl_In.Enabled = enable;
            pnl_Out.Enabled = enable;
            pBox.Enabled = enable;
            // Also blocks closing the form until the command is over.
            _loading = !enable;
        }
        public void SetState(string key)
        {
            if (IsDisposed) return;
            // Doubles single quotes so the key stays one string literal in the DataTable.Select
            // filter.
            string filterKey = key == null ? null : key.Replace("'", "''");
            DataRow[] drs = CSysMess.ProjectDt.Select("guid='" + filterKey + "'");
            if (drs.Length == 0) return;
            if (drs[0].RowState == DataRowState.Deleted) return;
            // An exact, case-sensitive check; it also returns for a null key, which Select matched
            // against an empty guid.
            if (drs[0]["guid"].ToString() != key) return;
            // The online flag is read from this form's own row, not from the matched row.
            DevMess dm = _devRow["mess"] as DevMess;
            btn_State.NormalColor = dm.Online ? Color.FromArgb(0, 255, 0) : Color.Red;
            // Repaints the light at once in its new color.
            btn_State.Invalidate(false);
            RefreshText(drs[0]["xh"].ToString());
        }

        private void FrmDevMode_Activated(object sender, EventArgs e)
        {
            // Makes the focused device form the current device for the rest of the program.
            CSysMess.CurDevRow = _devRow;
        }
        /// <summary>
        /// 绑定ContextMenu
        /// </summary>
        private void BindCMenu(Control p)
        {
            foreach (Control c in p.Controls)
            {
                // Both branches assign the menu; containers are then also walked, so every nested
                // control gets it.
                if (c.Controls.Count == 0) { c.ContextMenuStrip = _cMenu; }
                else
                {
                    c.ContextMenuStrip = _cMenu;
                    BindCMenu(c);
                }
            }
        }
        /// <summary>
        /// 控制ContextMenu打开
        /// </summary>
        private void CMenu_Opening(object sender, CancelEventArgs e)
        {
            if (_cMenu == null) return;
            // The control on which the menu was opened; it decides below which copy and paste
            // items are enabled.
            Control c = _cMenu.SourceControl;
            // Runs first; the code below then overrides the input mode items and the copy and
            // paste items.
            AppCommon.CheckCMenu(_cMenu, _devRow);
            DevMess dm = _devRow["mess"] as DevMess;
            // The input mode item and its separator line1 show only when the device has input
            // modes.
            if (dm.InputModeList.Keys.Count == 0)
            { _cMenu.Items["cm_InputMode"].Visible = false; _cMenu.Items["line1"].Visible = false; }
            else
            { _cMenu.Items["cm_InputMode"].Visible = true; _cMenu.Items["line1"].Visible = true; }
            if (c is MyBaseButton)
            {
                // Over the input PEQ button only input filter copying is enabled. Items a branch
                // does not set keep the state left by CheckCMenu or earlier code.
                if (c.Name == "IPEQ")
                {
                    _cMenu.Items["cm_CopyInFilters"].Enabled = true;
                    _cMenu.Items["cm_CopyOutFilters"].Enabled = false;
                    _cMenu.Items["cm_CopyOutChannel"].Enabled = false;
                    _cMenu.Items["cm_PasteOutFilters"].Enabled = false;
                    _cMenu.Items["cm_PasteOutChannel"].Enabled = false;
                }
                else if (c.Name == "OPEQ")
                {
                    _cMenu.Items["cm_CopyInFilters"].Enabled = false;
                    _cMenu.Items["cm_CopyOutFilters"].Enabled = true;
                    _cMenu.Items["cm_CopyOutChannel"].Enabled = true;
                    _cMenu.Items["cm_PasteInFilters"].Enabled = false;
                }
                else
                {
                    _cMenu.Items["cm_CopyInFilters"].Enabled = false;
                    _cMenu.Items["cm_CopyOutFilters"].Enabled = false;
                    _cMenu.Items["cm_CopyOutChannel"].Enabled = false;
                    _cMenu.Items["cm_PasteOutFilters"].Enabled = false;
                    _cMenu.Items["cm_PasteOutChannel"].Enabled = false;
                    _cMenu.Items["cm_PasteInFilters"].Enabled = false;
                }
            }
            else
            {
                _cMenu.Items["cm_CopyInFilters"].Enabled = false;
                _cMenu.Items["cm_CopyOutFilters"].Enabled = false;
                _cMenu.Items["cm_CopyOutChannel"].Enabled = false;
                _cMenu.Items["cm_CopyInFilters"].Enabled = false;
                _cMenu.Items["cm_PasteOutFilters"].Enabled = false;
                _cMenu.Items["cm_PasteOutChannel"].Enabled = false;
                _cMenu.Items["cm_PasteInFilters"].Enabled = false;
            }

        }

        private void FrmDevMode_FormClosing(object sender, FormClosingEventArgs e)
        { if (_loading) { e.Cancel = true; return; } }
        private void FrmDevMode_Resize(object sender, EventArgs e)
        {
            // A maximize is undone at once, keeping the form at its fixed layout size.
            if (this.WindowState == FormWindowState.Maximized)
            { this.WindowState = FormWindowState.Normal; }
        }
    }
}

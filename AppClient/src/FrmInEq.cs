/*
 * Provides an input-channel parametric EQ editor that keeps three views of each band in step: the
 * device model in the DevMess stored in DevRow's "mess" column, the rows of EqControl editors in
 * pnl, and the MyEqualizer graph Eq. DevRow must be assigned before Channel, because the Channel
 * setter returns early while the row is null. InitiEqControl must run before RefreshForm, since
 * every later lookup finds rows by the name "eqc_N". Edits from the graph or the rows are written
 * into the model first. Device frames are then built through FrameBuild, either at once or after
 * the 150 ms tmEq timer fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevOperate;
using System.Drawing;
using AppControl;
namespace AppClient
{
    /// <summary>
    /// 输入均衡设置窗口
    /// </summary>
    public partial class FrmInEq : FormBase,IForm,ILangForm
    {
        /// <summary>
        /// 均衡指令的幀命令號
        /// </summary>
        private const ushort PeqFrameOrder = (ushort)FrameTypes.FrameProg;

        /// <summary>
        /// 关联的设备数据行
        /// </summary>
        public DataRow DevRow
        {
            get { return _dr; }
            set { _dr = value; }
        }

        /// <summary>
        /// 关联的通道
        /// </summary>
        public string Channel
        {
            get { return _Chn; }
            // Besides storing the name, this loads per-channel view state from the row: band
            // count, visible band count, curve colour, phase display and point visibility. It also
            // gives the timer the channel its sends will use.
            set
            {
                _Chn = value;
                tmEq.Channel = _Chn;
                if (_dr == null)
                    return;
                DevMess dm = _dr["mess"] as DevMess;
                // PeqCount is the model's band array length for this channel, so RefreshForm never
                // reads past that array.
                Eq.PeqCount = dm.PeqList[_Chn].Length;
                // With fewer than 15 bands on a channel, the band-count selector is hidden for the
                // life of the form. Nothing in this form makes it visible again.
                if (Eq.PeqCount < 15)
                {
                    this.lbl_PeqCount.Visible = false;
                    this.txt_PeqCount.Visible = false;
                }
                List<int> listShow = (List<int>)_dr["eqshownum"];
                // The visible count comes from the "eqshownum" list, indexed by the number after
                // "In". For example, "In2" reads listShow[2].
                _showNum = listShow[int.Parse(_Chn.Replace("In", ""))];
                Eq.ShowNum = _showNum;
                if (_Chn != null && _Chn != "")
                {
                    // Both "In" and "Out" are stripped here, so "In3" gives index 3 and curve
                    // colour colorlist[3].
                    int index = int.Parse(_Chn.Replace("In", "").Replace("Out",""));
                    // colorlist has 13 entries, so channel numbers 13 and above fall back to the
                    // first colour rather than throwing.
                    if (colorlist.Length > index)
                    {
                        Eq.MainCurveColor = colorlist[index];
                    }
                    else
                    {
                        Eq.MainCurveColor = colorlist[0];
                    }
                       
                    if (_dr == null)
                        return;
                    Eq.ShowPhase = dm.ShowPhaseList[_Chn];
                    Eq.AllVisible = dm.VisiblePointList[_Chn];
                }
            }
        }
        DataRow _dr = null;
        string _Chn = "In0";
        private int _showNum;                   //可視的均衡數量
        /// <summary>
        /// Main curve colours indexed by channel number, chosen in the Channel setter.
        /// </summary>
        private Color[] colorlist = new Color[]{
                                                Color.FromArgb(255,0,0),
                                                Color.FromArgb(192,0,192),
                                                Color.FromArgb(232,164,36),
                                                Color.FromArgb(128,77,77),
                                                Color.FromArgb(103,165,216),
                                                Color.FromArgb(75, 220, 209),
                                                Color.FromArgb(185,244,45),
                                                Color.FromArgb(233,238,238),
                                                Color.FromArgb(193,227,247),
                                                Color.FromArgb(145,230,232),
                                                Color.FromArgb(255,192,255),
                                                Color.FromArgb(185,244,45),
                                                Color.FromArgb(238,106,167)
                                                };
        public FrmInEq()
        {
           
            // InitializeComponent also sets the timer's SynchronizingObject to this form, and
            // tmEq_Elapsed relies on that when it touches the model from the timer.
            InitializeComponent();
            FormContextMenu = this.CMenu;
            foreach (ToolStripMenuItem ts in this.cnt_Count.Items)
            {
                // Every band-count menu item (9 to 31) shares one handler, which reads the chosen
                // count from the item's Text.
                ts.Click += new EventHandler(ts_Click);
            }
            this.tmEq.Elapsed += new System.Timers.ElapsedEventHandler(tmEq_Elapsed);
            // AutoReset is true, but tmEq_Elapsed disables the timer first, so each arming
            // produces a single tick.
            this.tmEq.AutoReset = true;
            SetColor();
        }

        private void FrmInEq_Load(object sender, EventArgs e)
        {
        }

        #region 方法

        /// <summary>
        /// 初始化均衡控件
        /// </summary>
        public void InitiEqControl()
        {
            // DevRow must already be set, because both the model and the "defdt" parameter table
            // come from it.
            DevMess dm = _dr["mess"] as DevMess;
            DataTable datTable = _dr["defdt"] as DataTable;
            System.Globalization.CultureInfo myCltureInfo = System.Globalization.CultureInfo.InvariantCulture;
            // Clearing first lets a repeated call replace the 31 rows instead of stacking
            // duplicates.
            pnl.Controls.Clear();
            for (int i = 0; i < 31; i++)
            {
                EqControl eqc = new EqControl();
                eqc.SetLableText(AppCommon.GetText("C0029"));
                eqc.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                eqc.Name = "eqc_" + (i + 1);
                eqc.ShowUpDown = true;
                eqc.EqIndex = i;
                eqc.TBoxWidth = 90;
                eqc.Coefficient = 0.91F;
                // The spinner step depends on whether the device reports 31 input bands.
                if (dm.InPeqCount == 31)
                {
                    eqc.HLSLVStep = EqControl.SLVStep.Tow;
                }
                else
                {
                    eqc.HLSLVStep = EqControl.SLVStep.One;
                }
                // Increments are parsed with the invariant culture so a decimal point in the table
                // reads the same under any locale. Indexing [0] assumes the table has a matching
                // row.
                DataRow[] drg = datTable.Select("module='PEQ' and chntype='In' and parmname='Gain' ");
                eqc.GainIncrement = (float)Convert.ToDecimal(drg[0]["step"].ToString(), myCltureInfo);
                DataRow[] drq = datTable.Select("module='PEQ' and chntype='In' and parmname='Q' ");
                eqc.QIncrement = (float)Convert.ToDecimal(drq[0]["step"].ToString(), myCltureInfo);
                DataRow[] drt = datTable.Select("module='PEQ' and chntype='Out' and parmname='Type' ");
                // The filter type list is taken from the output-channel Type row and split on
                // commas.
                eqc.TypeItems = drt[0]["fixedval"].ToString().Split(',');
                // Rows fill two columns in pairs. Even indices are right-aligned to Line1 and odd
                // ones to Line2, 28 pixels per pair. For example, i = 5 gives j = 2, so the row is
                // in the right column at y = 56 with text "6.".
                int j = i / 2;
                if (i % 2 == 0)
                {
                    eqc.Location = new Point(Line1.Right - eqc.Width, j * 28);
                }
                else
                {
                    eqc.Location = new Point(Line2.Right - eqc.Width, j * 28);
                }
                eqc.Text = (i + 1) + ".";
                eqc.ValueChanged += new EventHandler(eqc_ValueChanged);
                eqc.Click += new EventHandler(eqc_Click);
                pnl.Controls.Add(eqc);
            }
        }
        /// <summary>
        /// 刷新界面PEQ顯示
        /// </summary>
        /// <param name="eqc"></param>
        /// <param name="dm"></param>
        private void RefreshPeq(EqControl eqc, DevMess dm)
        {
            // The model values are pushed into both the row editor and the graph, so the two views
            // match the device model after a refresh.
            eqc.FreqValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc;
            eqc.GainValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain;
            eqc.ByPassValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass;
            eqc.QValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Q;
            eqc.TypeValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Type;

            Eq.SetEq(eqc.EqIndex, dm.PeqList[_Chn][eqc.EqIndex].Peq.Type,
                      dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc, dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain,
                      dm.PeqList[_Chn][eqc.EqIndex].Peq.Q, dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass);
            SetColor();
        }
        /// <summary>
        /// 刷新窗口
        /// </summary>
        public void RefreshForm()
        {
            bool bAll = true;
            // _showNum was loaded by the Channel setter or changed by ts_Click.
            this.txt_PeqCount.Text = _showNum.ToString();
            DevMess dm = _dr["mess"] as DevMess;
            foreach (Control c in pnl.Controls)
            {
                if (!(c is EqControl))
                    continue;
                EqControl eqc = c as EqControl;
                // Bands at or beyond the channel's PeqCount have no model entry, so they are
                // hidden without being read. For example, with PeqCount 31 and _showNum 9, rows
                // 0–8 show, and rows 9–30 are refreshed but hidden.
                if (eqc.EqIndex < Eq.PeqCount) //如果EqIndex小於均衡值
                {
                    RefreshPeq(eqc, dm);//刷新均衡
                    if (eqc.EqIndex < _showNum) //如果EqIndex小於可見值
                    {
                        eqc.Visible = true;
                        // A refresh always resets the selection to the first band and scrolls it
                        // into view.
                        if (eqc.EqIndex == 0)
                        {
                            eqc.Activity = true;
                            pnl.ScrollControlIntoView(eqc);
                        }
                        else
                        {
                            eqc.Activity = false;
                        }
                        // bAll stays true only if every visible band has a nonzero Bypass. With
                        // _showNum 0 it stays true.
                        if (dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass == 0)
                        {
                            if (bAll)
                                bAll = false;
                        }

                    }
                    else
                    {
                        eqc.Visible = false;
                    }
                }
                else
                {
                    eqc.Visible = false;
                }
            }
            Eq.AllByPass = bAll;

        }

        /// <summary>
        /// 移動均衡時要發送的指令
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="eqc"></param>
        private void SendData(DevMess dm, EqControl eqc, bool IsSend)
        {
            // Copies the model back into the row editor. With IsSend false, nothing goes to the
            // device here, and callers arm tmEq to send later.
            int index = eqc.EqIndex;
            eqc.ByPassValue = dm.PeqList[_Chn][index].Peq.Bypass;
            eqc.FreqValue = dm.PeqList[_Chn][index].Peq.Fc;
            eqc.GainValue = dm.PeqList[_Chn][index].Peq.Gain;
            eqc.QValue = dm.PeqList[_Chn][index].Peq.Q;
            eqc.TypeValue = dm.PeqList[_Chn][index].Peq.Type;
            if (IsSend)
            {
                // The immediate send passes true as the last argument, unlike the timer, reset and
                // bypass paths, which pass false.
                FrameBuild.BuildFrame(_dr, dm.PeqList[_Chn][index], PeqFrameOrder, true);
            }
        }
        /// <summary>
        /// 选择当前的均衡
        /// </summary>
        /// <param name="eqIndex"></param>
        public void SetActivity(int eqIndex)
        {
            // Only the row whose EqIndex matches is marked active and scrolled into view. An index
            // with no row leaves every row inactive.
            Eq.CurrEqIndex = eqIndex;
            EqControl eqc;
            foreach (Control c in pnl.Controls)
            {
                if (c is EqControl)
                {
                    eqc = c as EqControl;

                    if (eqc.EqIndex == eqIndex)
                    {
                        eqc.Activity = true;
                        pnl.ScrollControlIntoView(eqc);
                    }
                    else
                    {
                        eqc.Activity = false;
                    }
                }
            }
        }

        #endregion

        #region MyEqualizer

        // PeqItem改变时
        private void Eq_PeqMoved(object sender, EventArgs e)
        {
            // Raised repeatedly during a drag on the graph.
            DevMess dm = _dr["mess"] as DevMess;
            int index = Eq.CurrEqIndex;
            EqControl eqc = this.pnl.Controls["eqc_" + (index + 1)] as EqControl;
            // The graph's first curve set, PeqList[0], is the source. Its values overwrite the
            // model for the band being dragged.
            dm.PeqList[_Chn][index].Peq.Bypass = Eq.PeqList[0][index].Bypass;
            dm.PeqList[_Chn][index].Peq.Fc = Eq.PeqList[0][index].Fc;
            dm.PeqList[_Chn][index].Peq.Gain = Eq.PeqList[0][index].Gain;
            dm.PeqList[_Chn][index].Peq.Q = Eq.PeqList[0][index].Q;
            dm.PeqList[_Chn][index].Peq.Type = Eq.PeqList[0][index].Type;
            SendData(dm, eqc, false);
            //鼠标移动时由定时器延时发送命令
            tmEq.EqIndex = index;
            tmEq.Enabled = true;
        }

        // EqItem改变焦点后
        private void Eq_EqPressed(object sender, EventArgs e)
        {
            int index = Eq.CurrEqIndex;
            SetActivity(index);
        }

        // 松开鼠标时，发送命令
        private void Eq_EqMouseUp(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            int index = Eq.CurrEqIndex;
            EqControl eqc = this.pnl.Controls["eqc_" + (index + 1)] as EqControl;
            // Same copy as Eq_PeqMoved, but the release sends the band's frame immediately instead
            // of waiting for the timer.
            dm.PeqList[_Chn][index].Peq.Bypass = Eq.PeqList[0][index].Bypass;
            dm.PeqList[_Chn][index].Peq.Fc = Eq.PeqList[0][index].Fc;
            dm.PeqList[_Chn][index].Peq.Gain = Eq.PeqList[0][index].Gain;
            dm.PeqList[_Chn][index].Peq.Q = Eq.PeqList[0][index].Q;
            dm.PeqList[_Chn][index].Peq.Type = Eq.PeqList[0][index].Type;
            SendData(dm, eqc, true);
            
        }

        /// <summary>
        /// 右鍵menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The check mark is synced from the graph each time the menu opens, so it matches
            // toggles made elsewhere.
            cm_ShowPhase.Checked = Eq.ShowPhase;
            AppCommon.CheckCMenu(CMenu, _dr);
        }
        #endregion

        #region 函数
        // eqc值改变时
        private void eqc_ValueChanged(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            EqControl eqc = sender as EqControl;
            // The row editor is the source here. The frequency is converted to UInt32 before it is
            // stored in the model.
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc = Convert.ToUInt32(eqc.FreqValue);
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass = eqc.ByPassValue;
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain = eqc.GainValue;
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Q = eqc.QValue;
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Type = eqc.TypeValue;
            Eq.SetEq(eqc.EqIndex, dm.PeqList[_Chn][eqc.EqIndex].Peq.Type,
                     dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc, dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain,
                     dm.PeqList[_Chn][eqc.EqIndex].Peq.Q, dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass);
            // Only a bypass change can alter the all-bypassed flag. It is recomputed over the
            // first _showNum bands, the same range RefreshForm checks.
            if (eqc.ChangeValue == EqControl.ValueType.ByPass)
            {
                bool bAll = true;
                for (int i = 0; i < _showNum; i++)
                {
                    if (dm.PeqList[_Chn][i].Peq.Bypass == 0)
                    {
                        bAll = false;
                    }
                }
                Eq.AllByPass = bAll;
            }
            // Typing or spinning values is sent by the timer, just like graph drags.
            tmEq.EqIndex = eqc.EqIndex;
            tmEq.Enabled = true;
        }

        // eqc获取焦点时
        private void eqc_Click(object sender, EventArgs e)
        {
            EqControl eqc = sender as EqControl;
            SetActivity(eqc.EqIndex);//设置和EQ关联的当前均衡值
        }

        //点击下拉图标
        private void txt_PeqCount_IconClick(object sender, EventArgs e)
        {
            // The count list opens just below the text box's left edge.
            cnt_Count.Show(this.txt_PeqCount, 1, this.txt_PeqCount.Height);
        }

        private void ts_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem ts = sender as ToolStripMenuItem;
            // Picking the count already shown does nothing, so the selection and scroll position
            // stay as they are.
            if (int.Parse(this.txt_PeqCount.Text) == int.Parse(ts.Text))
                return;
            Eq.ShowNum = byte.Parse(ts.Text);
            _showNum = Eq.ShowNum;
            List<int> listShow = (List<int>)_dr["eqshownum"];
            // The new count is written into the shared per-channel list, so reopening the channel
            // through the Channel setter restores it. For example, choosing 12 while showing 9
            // makes rows 9–11 visible.
            listShow[int.Parse(_Chn.Replace("In", ""))] = _showNum;
            _dr["eqshownum"] = listShow;
            // The current band is reset to 0 because the old one may now be hidden.
            Eq.CurrEqIndex = 0;
            RefreshForm();
        }

        private void btn_Rs_Click(object sender, EventArgs e)
        {
            if (AppCommon.ShowYesNoQuestion("M0039") != DialogResult.Yes)
                return;
            DevMess dm = _dr["mess"] as DevMess;
            DataTable dt = _dr["defdt"] as DataTable;
            string cmd = "module='PEQ' and chntype='In'";
            DataRow[] dr = dt.Select("module='PEQ' and chntype='In' and parmname='Fc'");
            string[] freqs = dr[0]["defvalue"].ToString().Split(',');
            // Only the first _showNum bands are reset, and bands hidden by the count keep their
            // values.
            for (int i = 0; i < _showNum; i++)
            {
                EqControl eqc = pnl.Controls["eqc_" + (i + 1)] as EqControl;
                eqc.QEnable = true;
                DataRow[] dr1 = dt.Select(cmd + " and parmname='Bypass'");
                dm.PeqList[_Chn][i].Peq.Bypass = Convert.ToByte(dr1[0]["defvalue"].ToString());
                eqc.ByPassValue = dm.PeqList[_Chn][i].Peq.Bypass;
                // Default frequencies are one comma-separated list indexed by band, so it needs at
                // least _showNum entries. For example, band 2 takes freqs[2].
                dm.PeqList[_Chn][i].Peq.Fc = Convert.ToUInt32(freqs[i]);
                eqc.FreqValue = dm.PeqList[_Chn][i].Peq.Fc;
                DataRow[] dr2 = dt.Select(cmd + " and parmname='Gain'");
                dm.PeqList[_Chn][i].Peq.Gain = float.Parse(dr2[0]["defvalue"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                eqc.GainValue = dm.PeqList[_Chn][i].Peq.Gain;
                DataRow[] dr3 = dt.Select(cmd + " and parmname='Q'");
                dm.PeqList[_Chn][i].Peq.Q = float.Parse(dr3[0]["defvalue"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                eqc.QValue = dm.PeqList[_Chn][i].Peq.Q;
                DataRow[] dr4 = dt.Select(cmd + " and parmname='Type'");
                dm.PeqList[_Chn][i].Peq.Type = Convert.ToByte(dr4[0]["defvalue"].ToString());
                eqc.TypeValue = dm.PeqList[_Chn][i].Peq.Type;
                Eq.SetEq(eqc.EqIndex, dm.PeqList[_Chn][eqc.EqIndex].Peq.Type,
                  dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc, dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain,
                  dm.PeqList[_Chn][eqc.EqIndex].Peq.Q, dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass);
                // One frame is built per band as it is reset.
                FrameBuild.BuildFrame(_dr, dm.PeqList[_Chn][i], PeqFrameOrder, false);
            }
            // Cleared without checking the default Bypass value.
            Eq.AllByPass = false;
        }

        private void btn_Bp_Click(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            for (int i = 0; i < _showNum; i++)
            {
                EqControl eqc = pnl.Controls["eqc_" + (i + 1)] as EqControl;
                // Acts as a toggle. If all visible bands are bypassed, each is set to 0, otherwise
                // each is set to 1. Bands beyond _showNum are left unchanged.
                if (Eq.AllByPass)
                    eqc.ByPassValue = 0;
                else
                    eqc.ByPassValue = 1;
                dm.PeqList[_Chn][i].Peq.Bypass = eqc.ByPassValue;
                // The graph's band list is written directly here, instead of through SetEq as
                // elsewhere.
                Eq.PeqList[0][eqc.EqIndex].Bypass = dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass;
                FrameBuild.BuildFrame(_dr, dm.PeqList[_Chn][i], PeqFrameOrder, false);
            }
            // The flag is flipped after the loop because the loop reads it to choose the value it
            // writes.
            if (Eq.AllByPass)
            {
                Eq.AllByPass = false;
            }
            else
            {
                Eq.AllByPass = true;
            }
        }

        private void btn_Vb_Click(object sender, EventArgs e)
        {
            Eq.AllVisible = Eq.AllVisible ? false : true;
            DevMess dm = _dr["mess"] as DevMess;
            // Persisted per channel so the Channel setter restores it next time.
            dm.VisiblePointList[_Chn] = Eq.AllVisible;
        }

        #endregion
        //方法复制输入通道内容
        private void cm_CopyInFilters_Click(object sender, EventArgs e)
        {
            // The "CopyInFilters_" key is shared with paste, so a copy from one input channel can
            // be pasted into another.
            AppCommon.CopyFilter("CopyInFilters_",_dr,_Chn);
        }
        //方法粘贴输入通道内容
        private void cm_PasteInFilters_Click(object sender, EventArgs e)
        {
            AppCommon.PrasteFilter("CopyInFilters_",_dr, _Chn);
            // Paste changes the model, so the form is refreshed to redraw the rows and the graph.
            RefreshForm();
        }

        private void tmEq_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disabled first so this tick sends one batch, and later edits must re-arm the timer.
            tmEq.Enabled = false;
            DevMess dm = _dr["mess"] as DevMess;
            bool bRs = false;
            // The timer's own Channel and EqIndex are used, not _Chn. Channel is set in the
            // Channel setter, and EqIndex is set by the last edit.
            if (dm.PeqList[tmEq.Channel][tmEq.EqIndex].Peq.Bypass == 0)
            {
                dm.PeqList[tmEq.Channel][tmEq.EqIndex].Peq.Bypass = 1;
                FrameBuild.BuildFrame(_dr, dm.PeqList[tmEq.Channel][tmEq.EqIndex], PeqFrameOrder, false);
                bRs = true;
            }
            // A band with Bypass 0 gets two frames, first with Bypass 1 and then with 0, which
            // leaves the model as it was. A band that is already bypassed gets a single frame.
            if (bRs)
            {
                dm.PeqList[tmEq.Channel][tmEq.EqIndex].Peq.Bypass = 0;
                FrameBuild.BuildFrame(_dr, dm.PeqList[tmEq.Channel][tmEq.EqIndex], PeqFrameOrder, false);
            }
            else
            {
                FrameBuild.BuildFrame(_dr, dm.PeqList[tmEq.Channel][tmEq.EqIndex], PeqFrameOrder, false);
            }
        }

        private void Eq_MouseUp(object sender, MouseEventArgs e)
        {
            // A left click belongs to the graph's drag handling, so only other buttons open the
            // menu, at the click point.
            if (e.Button == MouseButtons.Left)
                return;
            CMenu.Show(Eq, e.Location);
        }

        //显示频率相位
        private void cm_ShowPhase_Click(object sender, EventArgs e)
        {
            Eq.ShowPhase = Eq.ShowPhase ? false : true;
            DevMess dm = _dr["mess"] as DevMess;
            // Persisted per channel, like point visibility.
            dm.ShowPhaseList[_Chn] = Eq.ShowPhase;
        }

        //滤波器预设
        private void cm_FiltersPreset_Click(object sender, EventArgs e)
        {
            // Also wired to btn_Parm in InitializeComponent, so the button and the menu item
            // behave the same.
            using (FrmEqPreset eqp = new FrmEqPreset())
            {
                eqp.DevRow = _dr;
                eqp.Channel = _Chn;
                eqp.ShowDialog();
                // The preset dialog works on the same row and channel, so a refresh is needed only
                // when it returns OK.
                if (eqp.DialogResult != DialogResult.OK)
                    return;
            }
            RefreshForm();
        }


        #region ILangFrom 成员

        public void SetLanguage()
        {
            AppCommon.SetContextMenuStripText(this, CMenu);
            AppCommon.SetText(this);
            EqControl eqc;
            foreach (Control c in this.pnl.Controls)
            {
                if (!(c is EqControl))
                    continue;
                eqc = c as EqControl;
                // The row label is set in code and is redone here, since AppCommon.SetText is
                // given only the form.
                eqc.SetLableText(AppCommon.GetText("C0029"));
            }
        }
        #endregion
        #region IForm 成员

        public void SetColor()
        {
            Color color = AppControl.ControlMess.AppColor;
            // The hover colour is derived from the application colour. cnt_Count's splitter and
            // border reuse CMenu.ItemHover, so both menus share it.
            CMenu.ItemHover = RenderHelper.GetColor(color, 0, -35, -24, -9);
            CMenu.ItemPressed = color;
            CMenu.TitleColor = color;
            CMenu.ItemSplitter = CMenu.ItemHover;
            CMenu.ItemBorder = CMenu.ItemHover;
            btn_Bp.BaseColor = color;
            btn_Parm.BaseColor = color;
            btn_Rs.BaseColor = color;
            btn_Vb.BaseColor = color;
            cnt_Count.ItemHover = RenderHelper.GetColor(color, 0, -35, -24, -9);
            cnt_Count.ItemPressed = color;
            cnt_Count.TitleColor = color;
            cnt_Count.ItemSplitter = CMenu.ItemHover;
            cnt_Count.ItemBorder = CMenu.ItemHover;
        }
        #endregion
    }
}

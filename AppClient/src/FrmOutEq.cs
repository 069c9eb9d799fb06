/*
 * Edits one output channel's parametric EQ bands and its high-pass and low-pass filters, keeping
 * the curve control, a panel of per-band row controls and the device model (DevMess) in step.
 * DevRow, then Channel, must be set before InitiEqControl and RefreshForm, because every handler
 * reads `_dr["mess"]` and indexes the model by `_Chn`. Edits flow from the curve or a row into the
 * model, and then to FrameBuild.BuildFrame. Drags and value edits arm tmEq or tmHlp and send after
 * a delay. Mouse-up and up/down clicks send at once with the last flag set to true.
 */
using AppControl;
using DevOperate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace AppClient
{
    public partial class FrmOutEq : FormBase, IForm, ILangForm
    {
        /// <summary>
        /// Index of the high-pass handle in Eq.HLpList[0]. The low-pass handle sits at hpfBtn + 1,
        /// matching the H-then-L order of HlpItems.
        /// </summary>
        private const byte hpfBtn = 0;
        private DataRow _dr = null;
        /// <summary>
        /// Setting the row sizes the curve's band count from the current `_Chn` list. Set Channel
        /// first if it is not "Out0", or PeqCount and _showNum come from the wrong channel.
        /// </summary>
        public DataRow DevRow
        {
            get { return _dr; }
            set {
                _dr = value;
                if (_dr == null)
                    return;
                DevMess dm = _dr["mess"] as DevMess;
                // A row without a DevMess under "mess", or without the channel key, throws here.
                Eq.PeqCount = dm.PeqList[_Chn].Length;
                _showNum = Eq.PeqCount;
            }
        }

        private string _Chn = "Out0";
        /// <summary>
        /// Setting Channel also retargets both timers, so a pending delayed send uses the new
        /// channel.
        /// </summary>
        public string Channel { 
            get { return _Chn; }
            set {
                _Chn = value;
                tmEq.Channel = _Chn;
                tmHlp.Channel = _Chn;
                if (_Chn != null && _Chn != "")
                {
                    // The number is taken by stripping "In" and "Out", so "Out3" gives 3. Any
                    // other text left over makes int.Parse throw.
                    int chn = int.Parse(_Chn.Replace("In", "").Replace("Out",""));
                    // With 13 colors, "Out3" uses colorlist[3], while "Out20" (20 >= 13) falls
                    // back to colorlist[0].
                    if (colorlist.Length > chn)
                    {
                        Eq.MainCurveColor = colorlist[chn];
                    }
                    else {
                        Eq.MainCurveColor = colorlist[0];
                    }

                    // Phase display and point visibility are stored per channel in the model, so
                    // they are only restored once DevRow is set.
                    if (_dr == null)
                        return;
                    DevMess dm = _dr["mess"] as DevMess;
                    Eq.ShowPhase = dm.ShowPhaseList[_Chn];
                    Eq.AllVisible = dm.VisiblePointList[_Chn];
                }
            }
        }
        /// <summary>
        /// Main curve colors indexed by channel number.
        /// </summary>
        private Color[] colorlist = new Color[] {    
            Color.FromArgb(255, 0, 0), 
            Color.FromArgb(192, 0, 192), 
            Color.FromArgb(232, 164, 36), 
            Color.FromArgb(128, 77, 77),              
            Color.FromArgb(103, 165, 216), 
            Color.FromArgb(75, 220, 209), 
            Color.FromArgb(185, 244, 45), 
            Color.FromArgb(233, 238, 238), 
            Color.FromArgb(193, 227, 247), 
            Color.FromArgb(145, 230, 232), 
            Color.FromArgb(255, 192, 255), 
            Color.FromArgb(185, 244, 45), 
            Color.FromArgb(238, 106, 167) 
        };

        /// <summary>
        /// Band frequency captured when a curve point is pressed. It starts at 20 until the first
        /// press.
        /// </summary>
        private uint lastFc = 20;

        public FrmOutEq()
        {
            InitializeComponent();
            this.FormContextMenu = CMenu;
            // AutoReset is true, but both Elapsed handlers disable their own timer first, so each
            // arming sends once.
            tmEq.Elapsed += new System.Timers.ElapsedEventHandler(tmEq_Elapsed);
            tmEq.AutoReset = true;
            tmHlp.Elapsed += new System.Timers.ElapsedEventHandler(tmHlp_Elapsed);
            tmHlp.AutoReset = true;
            SetColor();

        }

        /// <summary>
        /// Rebuilds the ten band rows and loads the filter limits from the defaults table. It
        /// throws if any of the PEQ/HPF/LPF "Out" rows it selects is missing, since each result is
        /// indexed at [0].
        /// </summary>
        public void InitiEqControl()
        {
            DevMess dm = _dr["mess"] as DevMess;
            DataTable dt = _dr["defdt"] as DataTable;
            System.Globalization.CultureInfo CI = System.Globalization.CultureInfo.InvariantCulture;

            #region control for equalizer
            this.pnl.Controls.Clear();
            bool allByPass = true;
            // Always ten rows. Rows at or beyond PeqCount are hidden later by RefreshForm.
            for (int i = 0; i < 10; i++)
            {
                EqControl eqc = new EqControl();
                eqc.SetLableText(AppCommon.GetText("C0029"));
                eqc.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                // The "eqc_N" names (1-based) are how the handlers find a band's row via
                // pnl.Controls["eqc_" + (index + 1)].
                eqc.Name = "eqc_" + (i+1).ToString();
                eqc.ShowUpDown = true;
                eqc.EqIndex = i;
                eqc.TBoxWidth = 90;
                if (dm.OutPeqCount == 10)
                {
                    eqc.HLSLVStep = EqControl.SLVStep.Tow;
                }
                else
                {
                    eqc.HLSLVStep = EqControl.SLVStep.One;
                }
                eqc.Coefficient = 0.91f;

                // The table query repeats for each row. Decimals use the invariant culture so a
                // "0.5" step parses the same in every locale.
                DataRow[] drs = dt.Select("module='PEQ' and chntype='Out' and parmname='Gain' ");
                eqc.GainIncrement = (float)Convert.ToDecimal(drs[0]["step"].ToString(), CI);

                DataRow[] drs1 = dt.Select("module='PEQ' and chntype='Out' and parmname='Q' ");
                eqc.QIncrement = (float)Convert.ToDecimal(drs1[0]["step"].ToString(), CI);

                DataRow[] drs2 = dt.Select("module='PEQ' and chntype='Out' and parmname='Type' ");
                eqc.TypeItems = drs2[0]["fixedval"].ToString().Split(',');

                // Two columns: even indexes align right to Line1 and odd ones to Line2, rows 28 px
                // apart. For example, i = 5 gives row 2, y = 56, in the right column.
                int row = i / 2;
                if (i % 2 == 0)
                {
                    eqc.Location = new Point(Line1.Right - eqc.Width, row * 28);
                }
                else
                {
                    eqc.Location = new Point(Line2.Right - eqc.Width, row * 28);
                }
                eqc.Text = (i + 1).ToString() + ".";
                eqc.ValueChanged += new EventHandler(eqc_ValueChanged);
                eqc.Click += new EventHandler(eqc_Click);
                this.pnl.Controls.Add(eqc);
                if (i == 0)
                {
                    eqc.Activity = true;
                }
                // These are fresh controls, so this reflects the row's default ByPassValue, not
                // the device. RefreshForm recomputes it.
                if (eqc.ByPassValue == 0)
                {
                    allByPass = false;
                }
            }
            Eq.AllByPass = allByPass;
            #endregion


            #region control for HLPF

            DataRow[] drsHPF = dt.Select("module='HPF' and chntype='Out' and parmname='Fc'");
            HPF.MaxValue = (float)Convert.ToDecimal(drsHPF[0]["maxvalue"].ToString(), CI);
            HPF.MinValue = (float)Convert.ToDecimal(drsHPF[0]["minvalue"].ToString(), CI);
            HPF.SmallChange = (float)Convert.ToDecimal(drsHPF[0]["step"].ToString(), CI);

            DataRow[] drsHPF1 = dt.Select("module='HPF' and chntype='Out' and parmname='Type'");
            string strfHPF = drsHPF1[0]["fixedval"].ToString();
            // The Type fixedval holds names and byte values separated by '|'. Each half is
            // comma-separated, so "A,B|0,1" gives items {A,B} and values {0,1}.
            string[] hpfType = strfHPF.Split('|');
            HPF.SlopeItems = hpfType[0].Split(',');
            byte[] slopeValues = DevOperate.CCommon.ArrStringToArrByte(hpfType[1].Split(','),true);
            HPF.SlopeValues = slopeValues;

            DataRow[] drsLPF = dt.Select("module='LPF' and chntype='Out' and parmname='Fc'");
            LPF.MaxValue = (float)Convert.ToDecimal(drsLPF[0]["maxvalue"].ToString(), CI);
            LPF.MinValue = (float)Convert.ToDecimal(drsLPF[0]["minvalue"].ToString(), CI);
            LPF.SmallChange = (float)Convert.ToDecimal(drsLPF[0]["step"].ToString(), CI);
            DataRow[] drsLPF1 = dt.Select("module='LPF' and chntype='Out' and parmname='Type'");
            // The low-pass control is given the same slope names and values parsed from the HPF
            // Type row.
            LPF.SlopeItems = hpfType[0].Split(',');
            LPF.SlopeValues = slopeValues;
            #endregion
        }

        /// <summary>
        /// Copies one band's stored parameters into its row and the curve point with the same
        /// index, then reapplies the theme colors.
        /// </summary>
        public void RefreshPeq(EqControl eqc, DevMess dm)
        {
            eqc.FreqValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc;
            eqc.GainValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain;
            eqc.ByPassValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass;
            eqc.QValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Q;
            eqc.TypeValue = dm.PeqList[_Chn][eqc.EqIndex].Peq.Type;

            Eq.SetEq(eqc.EqIndex, dm.PeqList[_Chn][eqc.EqIndex].Peq.Type, dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc, 
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain, dm.PeqList[_Chn][eqc.EqIndex].Peq.Q, dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass);
            SetColor();
        }

        /// <summary>
        /// Pushes the channel's stored HPF and LPF settings into both filter bars and the curve
        /// handles at index 0.
        /// </summary>
        public void RefreshHLPF(DevMess dm)
        {
            //高通
            HPF.BypassValue = dm.HpfList[_Chn].Hlpf.Bypass;
            HPF.FcValue = dm.HpfList[_Chn].Hlpf.Fc;
            HPF.SlopeId = dm.HpfList[_Chn].Hlpf.Type;
            // SlopeValue is read back from the bar after SlopeId is assigned, not taken from the
            // stored Type.
            Eq.SetHlp(0, "H", dm.HpfList[_Chn].Hlpf.Fc,HPF.SlopeValue, dm.HpfList[_Chn].Hlpf.Bypass);

            //低通
            LPF.BypassValue = dm.LpfList[_Chn].Hlpf.Bypass;
            LPF.FcValue = dm.LpfList[_Chn].Hlpf.Fc;
            LPF.SlopeId = dm.LpfList[_Chn].Hlpf.Type;
            Eq.SetHlp(0, "L", dm.LpfList[_Chn].Hlpf.Fc,LPF.SlopeValue, dm.LpfList[_Chn].Hlpf.Bypass);

        }

        /// <summary>
        /// Reloads every row and both filters from the model. AllByPass ends true only if every
        /// visible band has Bypass != 0; with no visible rows it stays true.
        /// </summary>
        public void RefreshForm()
        {
            bool allByPass = true;
            DevMess dm = _dr["mess"] as DevMess;
            // The controls are copied to an array before looping, and non-EqControl children are
            // skipped.
            Control[] ocs = new Control[pnl.Controls.Count];
            pnl.Controls.CopyTo(ocs, 0);
            for (int i = 0; i < ocs.Length; i++)
            {
                if (!(ocs[i] is EqControl))
                {
                    continue;
                }
                EqControl eqc = ocs[i] as EqControl;
                // Rows past PeqCount are hidden without being refreshed. With PeqCount 8, rows
                // eqc_9 and eqc_10 are hidden.
                if (eqc.EqIndex < Eq.PeqCount)
                {
                    RefreshPeq(eqc, dm);
                    if (eqc.EqIndex < _showNum)
                    {
                        eqc.Visible = true;
                        if (eqc.EqIndex == 0)
                        {
                            eqc.Activity = true;

                            // Scrolls back to the first band so the active row is in view after a
                            // reload.
                            this.pnl.ScrollControlIntoView(eqc);
                        }
                        else
                        {
                            eqc.Activity = false;
                        }

                        if (dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass == 0)
                        {
                            if(allByPass)
                                allByPass = false;
                        }
                    }
                    else {
                        eqc.Visible = false;
                    }
                }
                else {
                    eqc.Visible = false;
                }
            }
                RefreshHLPF(dm);
            Eq.AllByPass = allByPass;
        }

        #region eq control event respond

        /// <summary>
        /// Fires repeatedly while a curve point is dragged. The model takes the curve's values and
        /// the row mirrors them, but nothing is sent here. The send is deferred to tmEq (150 ms
        /// interval set in the designer).
        /// </summary>
        private void Eq_PeqMoved(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            int index = Eq.CurrEqIndex;
            EqControl eqc = (pnl.Controls["eqc_" + (index+1).ToString()] as EqControl);
            // Eq.PeqList[0] is the curve's own band list. The model is keyed by channel, but the
            // curve uses list 0.
            dm.PeqList[_Chn][index].Peq.Bypass = Eq.PeqList[0][index].Bypass;
            dm.PeqList[_Chn][index].Peq.Fc = Eq.PeqList[0][index].Fc;
            dm.PeqList[_Chn][index].Peq.Gain = Eq.PeqList[0][index].Gain;
            dm.PeqList[_Chn][index].Peq.Q = Eq.PeqList[0][index].Q;
            dm.PeqList[_Chn][index].Peq.Type = Eq.PeqList[0][index].Type;
            SendData(dm, eqc, false);
            tmEq.EqIndex = index;
            tmEq.Enabled = true;
          }

        /// <summary>
        /// Selects the pressed band's row and remembers its frequency at press time.
        /// </summary>
        private void Eq_EqPressed(object sender, EventArgs e)
        {
            int index = Eq.CurrEqIndex;
            SetActivity(index);

            DevMess dm = _dr["mess"] as DevMess;
            lastFc = dm.PeqList[_Chn][index].Peq.Fc;
        }

        /// <summary>
        /// Same copy as a drag step, but SendData is told to build the frame at once, because the
        /// drag has ended.
        /// </summary>
        private void Eq_EqMouseUp(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            int index = Eq.CurrEqIndex;
            EqControl eqc = (pnl.Controls["eqc_" + (index + 1).ToString()] as EqControl);
            dm.PeqList[_Chn][index].Peq.Bypass = Eq.PeqList[0][index].Bypass;
            dm.PeqList[_Chn][index].Peq.Fc = Eq.PeqList[0][index].Fc;
            dm.PeqList[_Chn][index].Peq.Gain = Eq.PeqList[0][index].Gain;
            dm.PeqList[_Chn][index].Peq.Q = Eq.PeqList[0][index].Q;
            dm.PeqList[_Chn][index].Peq.Type = Eq.PeqList[0][index].Type;
            SendData(dm, eqc, true);
        }

        /// <summary>
        /// Makes exactly one row active, the one whose EqIndex matches, and keeps the curve's
        /// current band in step. An index with no row leaves every row inactive.
        /// </summary>
        public void SetActivity(int eqIndex)
        {
            Eq.CurrEqIndex = eqIndex;
            foreach (Control ctr in pnl.Controls)
            {
                if (ctr is EqControl)
                {
                    EqControl eqc = ctr as EqControl;
                    if (eqc.EqIndex == eqIndex)
                    {
                        eqc.Activity = true;
                        this.pnl.ScrollControlIntoView(eqc);
                    }
                    else
                    {
                        eqc.Activity = false;
                    }
                }
            }
        }

        #endregion

        #region eqc event resppond

        /// <summary>
        /// Row edit path: row values go into the model, then to the curve, and the send is deferred
        /// via tmEq.
        /// </summary>
        private void eqc_ValueChanged(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            EqControl eqc = sender as EqControl;
            // FreqValue is converted with Convert.ToUInt32, which rounds and throws on negative
            // values.
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc = Convert.ToUInt32(eqc.FreqValue);
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass = eqc.ByPassValue;
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain = eqc.GainValue;
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Q = eqc.QValue;
            dm.PeqList[_Chn][eqc.EqIndex].Peq.Type = eqc.TypeValue; 
            
            // Only a bypass change can alter the all-bypassed state, and it is rechecked over the
            // first _showNum bands. For example, if 9 of 10 are bypassed and the last one is
            // switched on, AllByPass becomes false.
            if (eqc.ChangeValue == EqControl.ValueType.ByPass)
            {
                bool isall = true;
                for (int i = 0; i < _showNum; i++)
                {
                    if (dm.PeqList[_Chn][i].Peq.Bypass == 0)
                    { isall = false; }
                }
                Eq.AllByPass = isall;
            }
            Eq.SetEq(eqc.EqIndex, dm.PeqList[_Chn][eqc.EqIndex].Peq.Type, dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc,
                dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain, dm.PeqList[_Chn][eqc.EqIndex].Peq.Q, dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass);
            tmEq.EqIndex = eqc.EqIndex;
            tmEq.Enabled = true;
        }

        private void eqc_Click(object sender, EventArgs e)
        {
            EqControl eqc = sender as EqControl;
            SetActivity(eqc.EqIndex);
        }
        #endregion

        /// <summary>
        /// Writes the model's values back into the row so it shows exactly what the curve produced.
        /// A frame is built only when IsSend is true, and then with the last flag set to true.
        /// </summary>
        private void SendData(DevMess dm, EqControl eqc, bool IsSend)
        {
            int index = eqc.EqIndex;
            eqc.ByPassValue = dm.PeqList[_Chn][index].Peq.Bypass;
            eqc.FreqValue = dm.PeqList[_Chn][index].Peq.Fc;
            eqc.GainValue = dm.PeqList[_Chn][index].Peq.Gain;
            eqc.QValue = dm.PeqList[_Chn][index].Peq.Q;
            eqc.TypeValue = dm.PeqList[_Chn][index].Peq.Type;
            if (IsSend)
            {
                FrameBuild.BuildFrame(_dr, dm.PeqList[_Chn][index], (ushort)FrameTypes.FrameProg, true);
            }
        }

        #region Event

        /// <summary>
        /// After confirmation, resets the first _showNum bands to the table defaults and builds a
        /// frame per band. AllByPass is forced false afterwards, whatever the default Bypass is.
        /// </summary>
        private void btn_Rs_Click(object sender, EventArgs e)
        {
            if (AppCommon.ShowYesNoQuestion("M0039") != System.Windows.Forms.DialogResult.Yes)
                return;

            DevMess dm = _dr["mess"] as DevMess;
            DataTable dt = _dr["defdt"] as DataTable;
            string swhere = "module='PEQ' and chntype='Out'";
            DataRow[] drDefFc = dt.Select("module='PEQ' and chntype='Out' and parmname='Fc'");
            // Default frequencies are a comma list taken by band position, so band i uses
            // FCArray[i]. The list needs at least _showNum entries, or the index throws.
            string[] FCArray = drDefFc[0]["defvalue"].ToString().Split(',');
            for (int i = 0; i < _showNum; i++)
            {
                EqControl eqc = (pnl.Controls["eqc_" + (i + 1).ToString()] as EqControl);
                eqc.QEnable = true;
                //bypass
                DataRow[] drs = dt.Select(swhere + " and parmname='Bypass'");
                dm.PeqList[_Chn][i].Peq.Bypass = Convert.ToByte(drs[0]["defvalue"].ToString());
                eqc.ByPassValue = dm.PeqList[_Chn][i].Peq.Bypass;
                //Fc
                dm.PeqList[_Chn][i].Peq.Fc = Convert.ToUInt32(FCArray[i]);
                eqc.FreqValue = dm.PeqList[_Chn][i].Peq.Fc;
                //Gain
                DataRow[] drs1 = dt.Select(swhere + " and parmname='Gain'");
                // The table's decimals are parsed with the invariant culture, as InitiEqControl does.
                dm.PeqList[_Chn][i].Peq.Gain = float.Parse(drs1[0]["defvalue"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                eqc.GainValue = dm.PeqList[_Chn][i].Peq.Gain;
                //Q
                DataRow[] drs2 = dt.Select(swhere + " and parmname='Q'");
                dm.PeqList[_Chn][i].Peq.Q = float.Parse(drs2[0]["defvalue"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                eqc.QValue = dm.PeqList[_Chn][i].Peq.Q;
                //Type
                DataRow[] drs3 = dt.Select(swhere + " and parmname='Type'");
                dm.PeqList[_Chn][i].Peq.Type = Convert.ToByte(drs3[0]["defvalue"].ToString());
                eqc.TypeValue = dm.PeqList[_Chn][i].Peq.Type;
                Eq.SetEq(eqc.EqIndex, dm.PeqList[_Chn][eqc.EqIndex].Peq.Type, dm.PeqList[_Chn][eqc.EqIndex].Peq.Fc,
                    dm.PeqList[_Chn][eqc.EqIndex].Peq.Gain, dm.PeqList[_Chn][eqc.EqIndex].Peq.Q, dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass);

                FrameBuild.BuildFrame(_dr, dm.PeqList[_Chn][i], (ushort)FrameTypes.FrameProg, false);
            }
            Eq.AllByPass = false;
        }

        /// <summary>
        /// Toggles all visible bands together. If all are bypassed they are switched on (0);
        /// otherwise every band is bypassed (1). With 3 of 10 bypassed, all 10 become 1.
        /// </summary>
        private void btn_Bp_Click(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            for (int i = 0; i < _showNum; i++)
            {
                EqControl eqc = (pnl.Controls["eqc_" + (i + 1).ToString()] as EqControl);

                if (Eq.AllByPass)
                {

                    eqc.ByPassValue = 0;
                 }
                 else
                 {
                    eqc.ByPassValue = 1;
                 }
                 dm.PeqList[_Chn][i].Peq.Bypass = eqc.ByPassValue;
                 // The curve's point is set directly rather than through SetEq.
                 Eq.PeqList[0][eqc.EqIndex].Bypass = dm.PeqList[_Chn][eqc.EqIndex].Peq.Bypass;
                 FrameBuild.BuildFrame(_dr, dm.PeqList[_Chn][i], (ushort)FrameTypes.FrameProg, false);
            }

             // Flipped after the loop, because the loop reads the old state to choose 0 or 1.
             if (Eq.AllByPass)
             {
                 Eq.AllByPass = false;
             }
             else
             {
               Eq.AllByPass = true;
             } 
        }

        /// <summary>
        /// Stores the toggled visibility in the model under the channel so the Channel setter can
        /// restore it.
        /// </summary>
        private void btn_Vb_Click(object sender, EventArgs e)
        {
            Eq.AllVisible = Eq.AllVisible ? false : true;
            DevMess dm = _dr["mess"] as DevMess;
            dm.VisiblePointList[_Chn] = Eq.AllVisible;
        }

        /// <summary>
        /// The up/down buttons send at once, while typed or slid changes go through tmHlp.
        /// </summary>
        private void tbr_HLpf_UpDowClick(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            MyHighLowTextBar ht = sender as MyHighLowTextBar;
            SendHLPData(ht, dm, true);
        }

        private void tbr_HLpf_ValueChanged(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            MyHighLowTextBar ht = sender as MyHighLowTextBar;
            SendHLPData(ht, dm, false);
            // ChannelName ("H" or "L") tells tmHlp which filter entry to send.
            tmHlp.HlpfType = ht.ChannelName;
            tmHlp.Enabled = true;
        }

        /// <summary>
        /// Any ChannelName other than "H" is treated as the low-pass filter. obj starts as the HPF
        /// entry and is replaced by whichever entry was updated.
        /// </summary>
        private void SendHLPData(MyHighLowTextBar ht, DevMess dm, bool IsSend)
        {
            object obj = dm.HpfList[_Chn];
            if (ht.ChannelName == "H")
            {
                dm.HpfList[_Chn].Hlpf.Bypass = ht.BypassValue;
                // Fc goes through Convert.ToUInt32, so a fractional bar value is rounded.
                dm.HpfList[_Chn].Hlpf.Fc = Convert.ToUInt32(ht.FcValue);
                dm.HpfList[_Chn].Hlpf.Type = ht.SlopeId;
                obj = dm.HpfList[_Chn];
                Eq.SetHlp(0, "H", dm.HpfList[_Chn].Hlpf.Fc, ht.SlopeValue, dm.HpfList[_Chn].Hlpf.Bypass);
            }
            else
            {
                dm.LpfList[_Chn].Hlpf.Bypass = ht.BypassValue;
                dm.LpfList[_Chn].Hlpf.Fc = Convert.ToUInt32(ht.FcValue);
                dm.LpfList[_Chn].Hlpf.Type = ht.SlopeId;
                obj = dm.LpfList[_Chn];
                Eq.SetHlp(0, "L", dm.LpfList[_Chn].Hlpf.Fc, ht.SlopeValue, dm.LpfList[_Chn].Hlpf.Bypass);
            }
            if (IsSend)
            {
                FrameBuild.BuildFrame(_dr, obj, (ushort)FrameTypes.FrameProg, true);
            }
        }

        /// <summary>
        /// Drag path for a filter handle: it updates the matching bar and the model but sends
        /// nothing, and arms tmHlp for the delayed send.
        /// </summary>
        private void Eq_HlpMoved(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            object obj = dm.HpfList[_Chn];
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                HPF.BypassValue = Eq.HLpList[0][hpfBtn].Enable;
                HPF.FcValue = Eq.HLpList[0][hpfBtn].Fc;
                // The bar is given the handle's slope value, and the model's Type is then read
                // back from the bar's SlopeId.
                HPF.SlopeValue = Eq.HLpList[0][hpfBtn].Slope;

                dm.HpfList[_Chn].Hlpf.Bypass = Eq.HLpList[0][hpfBtn].Enable;
                dm.HpfList[_Chn].Hlpf.Fc = Eq.HLpList[0][hpfBtn].Fc;
                dm.HpfList[_Chn].Hlpf.Type = HPF.SlopeId;
                obj = dm.HpfList[_Chn];
            }
            else
            {
                LPF.BypassValue = Eq.HLpList[0][hpfBtn + 1].Enable;
                LPF.FcValue = Eq.HLpList[0][hpfBtn + 1].Fc;
                LPF.SlopeValue = Eq.HLpList[0][hpfBtn + 1].Slope;

                dm.LpfList[_Chn].Hlpf.Bypass = Eq.HLpList[0][hpfBtn + 1].Enable;
                dm.LpfList[_Chn].Hlpf.Fc = Eq.HLpList[0][hpfBtn + 1].Fc;
                dm.LpfList[_Chn].Hlpf.Type = LPF.SlopeId;
                obj = dm.LpfList[_Chn];
            }
            tmHlp.HlpfType = Eq.SelectedHlpItem.HorL;
            tmHlp.Enabled = true;
        }

        /// <summary>
        /// Same update as a handle drag, but the frame is built at once when the mouse is released.
        /// </summary>
        private void Eq_HlpMouseUp(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            object obj = dm.HpfList[_Chn];
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                HPF.BypassValue = Eq.HLpList[0][hpfBtn].Enable;
                HPF.FcValue = Eq.HLpList[0][hpfBtn].Fc;
                HPF.SlopeValue = Eq.HLpList[0][hpfBtn].Slope;

                dm.HpfList[_Chn].Hlpf.Bypass = Eq.HLpList[0][hpfBtn].Enable;
                dm.HpfList[_Chn].Hlpf.Fc = Eq.HLpList[0][hpfBtn].Fc;
                dm.HpfList[_Chn].Hlpf.Type = HPF.SlopeId;
                obj = dm.HpfList[_Chn];
            }
            else
            {
                LPF.BypassValue = Eq.HLpList[0][hpfBtn + 1].Enable;
                LPF.FcValue = Eq.HLpList[0][hpfBtn + 1].Fc;
                LPF.SlopeValue = Eq.HLpList[0][hpfBtn + 1].Slope;

                dm.LpfList[_Chn].Hlpf.Bypass = Eq.HLpList[0][hpfBtn + 1].Enable;
                dm.LpfList[_Chn].Hlpf.Fc = Eq.HLpList[0][hpfBtn + 1].Fc;
                dm.LpfList[_Chn].Hlpf.Type = LPF.SlopeId;
                obj = dm.LpfList[_Chn];
            }
            FrameBuild.BuildFrame(_dr, obj, (ushort)FrameTypes.FrameProg, true);
        }
        #endregion

        #region CMenu event

        private void cm_CopyOutFilters_Click(object sender, EventArgs e)
        {
            // Stores this channel's filters under the "CopyOutFilters_" prefix, and paste reads
            // the same prefix.
            AppCommon.CopyFilter("CopyOutFilters_", _dr, _Chn);
        }

        private void cm_PasteOutFilters_Click(object sender, EventArgs e)
        {
            AppCommon.PrasteFilter("CopyOutFilters_", _dr, _Chn);
            // The paste changes the model, so the form is reloaded to show the pasted values.
            RefreshForm();
        }

        private void CMenu_Opening(object sender, CancelEventArgs e)
        {
            cm_ShowPhase.Checked = Eq.ShowPhase;
            AppCommon.CheckCMenu(CMenu, _dr);
        }

        /// <summary>
        /// Deferred PEQ send. The timer is disabled first so it fires once per arming. The channel
        /// and band come from the timer, as captured when it was armed.
        /// </summary>
        private void tmEq_Elapsed(object sender, ElapsedEventArgs e)
        {
            tmEq.Enabled = false;
            DevMess dm = _dr["mess"] as DevMess;
            bool isset = false;
            // An active band is sent twice, once with Bypass forced to 1 and then restored to 0. A
            // bypassed band is sent once unchanged.
            if (dm.PeqList[tmEq.Channel][tmEq.EqIndex].Peq.Bypass == 0)
            {
                dm.PeqList[tmEq.Channel][tmEq.EqIndex].Peq.Bypass = 1;
                FrameBuild.BuildFrame(_dr, dm.PeqList[tmEq.Channel][tmEq.EqIndex], (ushort)FrameTypes.FrameProg, false);
                isset = true;
            }
            if (isset)
            {
                dm.PeqList[tmEq.Channel][tmEq.EqIndex].Peq.Bypass = 0;
                FrameBuild.BuildFrame(_dr, dm.PeqList[tmEq.Channel][tmEq.EqIndex], (ushort)FrameTypes.FrameProg, false);
            }
            else
            {
                FrameBuild.BuildFrame(_dr, dm.PeqList[tmEq.Channel][tmEq.EqIndex], (ushort)FrameTypes.FrameProg, false);
            }
        }

        /// <summary>
        /// Deferred filter send chosen by HlpfType. tmEq.Channel is used, which the Channel setter
        /// keeps equal to tmHlp.Channel.
        /// </summary>
        private void tmHlp_Elapsed(object sender, ElapsedEventArgs e)
        {
            tmHlp.Enabled = false;
            DevMess dm = _dr["mess"] as DevMess;
            if (tmHlp.HlpfType == "H")
            {
                FrameBuild.BuildFrame(_dr, dm.HpfList[tmEq.Channel], (ushort)FrameTypes.FrameProg, false);
            }
            else
            {
                FrameBuild.BuildFrame(_dr, dm.LpfList[tmEq.Channel], (ushort)FrameTypes.FrameProg, false);
            }
        }
        #endregion

        /// <summary>
        /// Any button other than the left one opens the context menu at the click point on the
        /// curve.
        /// </summary>
        private void Eq_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                return;

            CMenu.Show(Eq, e.Location);
        }

        /// <summary>
        /// The toggled phase display is saved per channel so the Channel setter can restore it.
        /// </summary>
        private void cm_ShowPhase_Click(object sender, EventArgs e)
        {
            Eq.ShowPhase = Eq.ShowPhase ? false : true;
            DevMess dm = _dr["mess"] as DevMess;
            dm.ShowPhaseList[_Chn] = Eq.ShowPhase;
        }

        /// <summary>
        /// The btn_Parm button is also wired here. The dialog is disposed before RefreshForm, which
        /// runs only when the dialog returns OK.
        /// </summary>
        private void cm_FiltersPreset_Click(object sender, EventArgs e)
        {
            using (FrmEqPreset eqPreset = new FrmEqPreset())
            {
                eqPreset.DevRow = _dr;
                eqPreset.Channel = _Chn;
                eqPreset.ShowDialog();
                if (eqPreset.DialogResult != DialogResult.OK)
                    return;
            }
            RefreshForm();
        }
        /// <summary>
        /// Number of bands shown and acted on by reset, bypass-all and the bypass recheck. DevRow
        /// sets it to PeqCount.
        /// </summary>
        private int _showNum;

        #region ILangForm 成员

        /// <summary>
        /// Reapplies translated texts to the form and menu, then to each row's label, which the
        /// generic pass does not reach.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetContextMenuStripText(this, CMenu);
            AppCommon.SetText(this);
            foreach (Control ctr in pnl.Controls)
            {
                if (!(ctr is EqControl))
                { continue; }
                EqControl eqc = ctr as EqControl;
                eqc.SetLableText(AppCommon.GetText("C0029"));
            }
        }

        #endregion

        /// <summary>
        /// Takes the theme from AppControl.ControlMess.AppColor. The hover shade is derived from
        /// that color and reused for the menu splitter and border. RefreshPeq calls this again
        /// after each band refresh.
        /// </summary>
        public void SetColor()
        {
            Color color = AppControl.ControlMess.AppColor;
            HPF.ButtonColor = color;
            LPF.ButtonColor = color;

            CMenu.ItemHover = RenderHelper.GetColor(color, 0, -35, -24, -9);
            CMenu.ItemPressed = color;
            CMenu.TitleColor = color;
            CMenu.ItemSplitter = CMenu.ItemHover;
            CMenu.ItemBorder = CMenu.ItemHover;

            btn_Bp.BaseColor = color;
            btn_Parm.BaseColor = color;
            btn_Rs.BaseColor = color;
            btn_Vb.BaseColor = color;
        }
    }
}

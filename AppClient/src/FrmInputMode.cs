/*
 * Edits a device's input modes and its sine, pink and white test generators. DevRow must be set
 * before the form loads. Load then builds one InputSource row per input-mode key and fills the
 * generator controls with ranges from the row's defdt table and values from its DevMess. Every
 * edit copies the control's values into that DevMess and sends a FrameProg frame. Mouse-up, power
 * and up/down events send at once with flag true. ValueChanged only updates the model and arms tm,
 * whose Elapsed handler later sends the last touched generator with flag false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using System.Linq;

namespace AppClient
{
    public partial class FrmInputMode : Win8Base
    {
        public FrmInputMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The "mess" column of this row holds the DevMess and the "defdt" column the parameter
        /// definition table. Every handler reads through it, and only Initi and ips_SelectChanged
        /// check it for null.
        /// </summary>
        private DataRow _devRow;

        public DataRow DevRow
        {
            get { return _devRow; }
            set { _devRow = value; }
        }

        /// <summary>
        /// AutoReset is true, but tm_Elapsed switches the timer off before sending, so each arming
        /// produces one send.
        /// </summary>
        private void FrmInputMode_Load(object sender, EventArgs e)
        {
            Initi();
            tm.Elapsed += new System.Timers.ElapsedEventHandler(tm_Elapsed);
            tm.AutoReset = true;
        }

        private void Initi()
        {
            // With no row, no input rows are built and the generator controls keep their designer
            // ranges and values.
            if (this.DevRow == null) return;
            DevMess dm = this.DevRow["mess"] as DevMess;
            int rowHeight = 59;//单个控件高     
            int rowSpace = 25;//控件间距
            int k = 0;

            // Centers the stack of rows vertically. With pnl 349 high and 3 keys, top = (349 -
            // 2*25 - 3*59)/2 = 61, so the rows sit at 61, 145 and 229. Integer division drops half
            // pixels, and five or more keys give a negative top.
            int top = (pnl.Height - (dm.InputModeList.Keys.Count - 1) * rowSpace - (dm.InputModeList.Keys.Count) * rowHeight) / 2;



            DataTable dt = this.DevRow["defdt"] as DataTable;
            DataRow[] PreRows=null;
            // At least one IN_MODE row must exist. The part of its fixedval before the first '|'
            // is split on commas into the choice list shared by every row.
            string fixedVal = dt.Select("module='IN_MODE'")[0]["fixedval"].ToString();
            string[] segments = fixedVal.Split('|');
            string[] sources = segments[0].Split(',');
            InputSource ips;
            foreach (string key in dm.InputModeList.Keys)
            {   
                ips = new InputSource();
                ips.Name = key;
              
                // A key such as "1-2" is split into ids, and each id is looked up in InputNames,
                // so one row can label several inputs. Every id must be present there.
                string[] parts = key.Split('-');
                string[] names = new string[parts.Length];
                for (int j = 0; j < parts.Length; j++)
                {
                    names[j] = dm.InputNames[parts[j]];
                }

                ips.InputList = names;
                ips.SourceList = sources;
                // Each row starts at the device's current mode. Its Name keeps the key so that
                // ips_SelectChanged can find the matching entry.
                ips.SelectValue = dm.InputModeList[key].InputMode.Mode;
                ips.Top = top + k * rowSpace+ k * rowHeight;
                ips.Left = (pnl.Width - ips.Width) / 2;
                ips.SelectChanged += new EventHandler(ips_SelectChanged);
                this.pnl.Controls.Add(ips);
                k++;
            }

            // Controls are matched by type and Name. Each range comes from the first defdt row for
            // that module and parameter, and its text must parse as a float.
            foreach (Control c in this.pnl_Noise.Controls)
            {
                if (c is MyNoiseControl)
                {
                    MyNoiseControl nc = c as MyNoiseControl;
                    if (nc.Name == "PINK_NOISE")
                    {
                        PreRows = dt.Select("module='PINK_NOISE' and parmname='Gain'");
                        nc.GainMaxValue = float.Parse(PreRows[0]["maxvalue"].ToString());
                        nc.GainMinValue = float.Parse(PreRows[0]["minvalue"].ToString());
                        nc.OnOff = dm.DevPinkNoise.PinkNoise.OnOff;
                        nc.GainValue = dm.DevPinkNoise.PinkNoise.Gain;
                    }
                    else if (nc.Name == "WHITE_NOISE")
                    {
                        PreRows = dt.Select("module='WHITE_NOISE' and parmname='Gain'");
                        nc.GainMaxValue = float.Parse(PreRows[0]["maxvalue"].ToString());
                        nc.GainMinValue = float.Parse(PreRows[0]["minvalue"].ToString());
                        nc.OnOff = dm.DevWhiteNoise.WhiteNoise.OnOff;
                        nc.GainValue = dm.DevWhiteNoise.WhiteNoise.Gain;
                    }
                }
                else if (c is MySineNoise)
                {
                    MySineNoise sn = c as MySineNoise;
                    PreRows = dt.Select("module='SINE_WAVE' and parmname='Freq'");
                    DataRow[] gainRows = dt.Select("module='SINE_WAVE' and parmname='Gain'");
                    sn.FreqMaxValue = float.Parse(PreRows[0]["maxvalue"].ToString());
                    sn.FreqMinValue = float.Parse(PreRows[0]["minvalue"].ToString());
                    sn.GainMaxValue = float.Parse(gainRows[0]["maxvalue"].ToString());
                    sn.GainMinValue = float.Parse(gainRows[0]["minvalue"].ToString());
                    sn.FreqValue = dm.DevSineWave.SineWave.Freq;
                    sn.GainValue = dm.DevSineWave.SineWave.Gain;
                    sn.OnOff = dm.DevSineWave.SineWave.OnOff;
                }
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        void ips_SelectChanged(object sender, EventArgs e)
        {
            InputSource ips = sender as InputSource;
            if (this.DevRow == null) return;
            DevMess dm = this.DevRow["mess"] as DevMess;
            // The row's Name is the InputModeList key, so the new mode lands in that entry, and
            // the whole entry is sent at once.
            dm.InputModeList[ips.Name].InputMode.Mode = ips.SelectValue;
            FrameBuild.BuildFrame(this.DevRow, dm.InputModeList[ips.Name], (ushort)FrameTypes.FrameProg, true);
        }

        /// <summary>
        /// Mouse-up copies all three sine values and sends immediately, without waiting for tm.
        /// </summary>
        private void SINE_WAVE_BarMouseUp(object sender, MouseEventArgs e)
        {
            DevMess dm = this.DevRow["mess"] as DevMess;
            dm.DevSineWave.SineWave.OnOff = this.SINE_WAVE.OnOff;
            // Convert.ToUInt32 rounds the float to the nearest integer, with halves going to even:
            // 1000.5 becomes 1000 and 1001.5 becomes 1002.
            dm.DevSineWave.SineWave.Freq = Convert.ToUInt32(this.SINE_WAVE.FreqValue);
            dm.DevSineWave.SineWave.Gain = this.SINE_WAVE.GainValue;
            FrameBuild.BuildFrame(this.DevRow, dm.DevSineWave, (ushort)FrameTypes.FrameProg, true);
        }

        private void SINE_WAVE_PowerChanged(object sender, EventArgs e)
        {
            DevMess dm = this.DevRow["mess"] as DevMess;
            dm.DevSineWave.SineWave.OnOff = this.SINE_WAVE.OnOff;
            dm.DevSineWave.SineWave.Freq = Convert.ToUInt32(this.SINE_WAVE.FreqValue);
            dm.DevSineWave.SineWave.Gain = this.SINE_WAVE.GainValue;
            FrameBuild.BuildFrame(this.DevRow, dm.DevSineWave, (ushort)FrameTypes.FrameProg, true);
        }

        private void SINE_WAVE_UpDowClick(object sender, EventArgs e)
        {
            DevMess dm = this.DevRow["mess"] as DevMess;
            dm.DevSineWave.SineWave.OnOff = this.SINE_WAVE.OnOff;
            dm.DevSineWave.SineWave.Freq = Convert.ToUInt32(this.SINE_WAVE.FreqValue);
            dm.DevSineWave.SineWave.Gain = this.SINE_WAVE.GainValue;
            FrameBuild.BuildFrame(this.DevRow, dm.DevSineWave, (ushort)FrameTypes.FrameProg, true);
        }

        private void SINE_WAVE_ValueChanged(object sender, EventArgs e)
        {
            DevMess dm = this.DevRow["mess"] as DevMess;
            dm.DevSineWave.SineWave.OnOff = this.SINE_WAVE.OnOff;
            dm.DevSineWave.SineWave.Freq = Convert.ToUInt32(this.SINE_WAVE.FreqValue);
            dm.DevSineWave.SineWave.Gain = this.SINE_WAVE.GainValue;
            // The timer holds a single channel. A change of another generator that it has not
            // sent yet is sent first.
            if (tm.Enabled && tm.Channel != "SINE_WAVE") tm_Elapsed(tm, null);
            // Records which generator tm_Elapsed must send, then arms the timer. Further changes
            // to the same generator before it fires only update the model, so the send carries the
            // values current at that moment.
            tm.Channel = "SINE_WAVE";
            tm.Enabled = true;
        }

        private void nc_BarMouseUp(object sender, MouseEventArgs e)
        {
            // Both noise controls share this handler. Name decides whether the pink or white model
            // is written and sent, and any other name does nothing.
            MyNoiseControl nc = sender as MyNoiseControl;
            DevMess dm = this.DevRow["mess"] as DevMess;
            if (nc.Name == "PINK_NOISE")
            {
                dm.DevPinkNoise.PinkNoise.OnOff = nc.OnOff;
                dm.DevPinkNoise.PinkNoise.Gain = nc.GainValue;
                FrameBuild.BuildFrame(this.DevRow, dm.DevPinkNoise, (ushort)FrameTypes.FrameProg, true);
            }
            else if (nc.Name == "WHITE_NOISE")
            {
                dm.DevWhiteNoise.WhiteNoise.OnOff = nc.OnOff;
                dm.DevWhiteNoise.WhiteNoise.Gain = nc.GainValue;
                FrameBuild.BuildFrame(this.DevRow, dm.DevWhiteNoise, (ushort)FrameTypes.FrameProg, true);
            }
        }

        private void nc_PowerChanged(object sender, EventArgs e)
        {
            MyNoiseControl nc = sender as MyNoiseControl;
            DevMess dm = this.DevRow["mess"] as DevMess;
            if (nc.Name == "PINK_NOISE")
            {
                // A power toggle writes only OnOff. The stored gain stays as it was last loaded or
                // sent.
                dm.DevPinkNoise.PinkNoise.OnOff = nc.OnOff;                
                FrameBuild.BuildFrame(this.DevRow, dm.DevPinkNoise, (ushort)FrameTypes.FrameProg, true);
            }
            else if (nc.Name == "WHITE_NOISE")
            {
                dm.DevWhiteNoise.WhiteNoise.OnOff = nc.OnOff;               
                FrameBuild.BuildFrame(this.DevRow, dm.DevWhiteNoise, (ushort)FrameTypes.FrameProg, true);
            }
        }

        private void nc_UpDowClick(object sender, EventArgs e)
        {
            MyNoiseControl nc = sender as MyNoiseControl;
            DevMess dm = this.DevRow["mess"] as DevMess;
            if (nc.Name == "PINK_NOISE")
            {
                dm.DevPinkNoise.PinkNoise.OnOff = nc.OnOff;
                dm.DevPinkNoise.PinkNoise.Gain = nc.GainValue;
                FrameBuild.BuildFrame(this.DevRow, dm.DevPinkNoise, (ushort)FrameTypes.FrameProg, true);
            }
            else if (nc.Name == "WHITE_NOISE")
            {
                dm.DevWhiteNoise.WhiteNoise.OnOff = nc.OnOff;
                dm.DevWhiteNoise.WhiteNoise.Gain = nc.GainValue;
                FrameBuild.BuildFrame(this.DevRow, dm.DevWhiteNoise, (ushort)FrameTypes.FrameProg, true);
            }
        }

        private void nc_ValueChanged(object sender, EventArgs e)
        {
            MyNoiseControl nc = sender as MyNoiseControl;
            DevMess dm = this.DevRow["mess"] as DevMess;
            if (nc.Name == "PINK_NOISE")
            {
                dm.DevPinkNoise.PinkNoise.OnOff = nc.OnOff;
                dm.DevPinkNoise.PinkNoise.Gain = nc.GainValue;
            }
            else if (nc.Name == "WHITE_NOISE")
            {
                dm.DevWhiteNoise.WhiteNoise.OnOff = nc.OnOff;
                dm.DevWhiteNoise.WhiteNoise.Gain = nc.GainValue;
            }
            // Follows the same single-channel rule as the sine handler. For example, a pink change
            // followed by a white change within the 150 ms interval sends pink immediately and
            // white when the timer fires.
            if (tm.Enabled && tm.Channel != nc.Name) tm_Elapsed(tm, null);
            tm.Channel = nc.Name;
            tm.Enabled = true;
        }

        /// <summary>
        /// Runs on the form's thread because tm's SynchronizingObject is the form, and the value
        /// handlers also call it directly to flush. Unlike the immediate handlers it sends with
        /// flag false. A channel that matches none of the three names sends nothing.
        /// </summary>
        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tm.Enabled = false;
            DevMess dm = this.DevRow["mess"] as DevMess;
            if (tm.Channel == "SINE_WAVE")
            {
                FrameBuild.BuildFrame(this.DevRow, dm.DevSineWave, (ushort)FrameTypes.FrameProg, false);
            }
            else if(tm.Channel == "PINK_NOISE")
            {
                FrameBuild.BuildFrame(this.DevRow,dm.DevPinkNoise
                    , (ushort)FrameTypes.FrameProg, false);
            }
            else if (tm.Channel == "WHITE_NOISE")
            {
                FrameBuild.BuildFrame(DevRow, dm.DevWhiteNoise, (ushort)FrameTypes.FrameProg, false);
            }
        }
    }
}

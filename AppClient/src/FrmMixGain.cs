/*
 * Edits the gain and phase of one mixer route on a device. The device state is a DevMess in the
 * row's "mess" column, and the gain limits come from its "defdt" table. Each handler writes the
 * bar's value into that route's mixer, marks the settings unsaved and sends a program frame
 * through FrameBuild. Mouse-up and focus loss send the frame at once, while a plain value change
 * only arms the timer, whose elapsed handler sends one frame and stops the timer.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    public partial class FrmMixGain : Win8Form
    {
        private DataRow _dr = null;
        private string _route;

        /// <summary>
        /// The row must hold "mess" and "defdt" entries, and route must be a key of that device's
        /// MixerList in the form "input-output".
        /// </summary>
        public FrmMixGain(DataRow dr, string route)
        {
            _dr = dr;
            _route = route;
            InitializeComponent();
            tb_MixGain.TitleBoxColor = ControlMess.AppColor;
            tb_MixGain.ValueChanged += new EventHandler(tb_MixGain_ValueChanged);
            tb_MixGain.BarMouseUp += new MouseEventHandler(tb_MixGain_BarMouseUp);
            tb_MixGain.LostFocus += new EventHandler(tb_MixGain_LostFocus);
            tm.Elapsed += new System.Timers.ElapsedEventHandler(tm_Elapsed);
            tm.AutoReset = true;
        }

        private void FrmMixGain_Load(object sender, EventArgs e)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            DevMess dm = _dr["mess"] as DevMess;

            System.Data.DataTable dtdef = _dr["defdt"] as System.Data.DataTable;
            // If no MIXER Gain row matches, the designer limits of -40 to 6 dB in steps of 1 stay
            // in place.
            System.Data.DataRow[] gainRows = dtdef.Select("module='MIXER' and parmname='Gain'");
            if (gainRows.Length > 0)
            {
                // Parsing with the invariant culture reads a '.' decimal point the same way under
                // any system locale.
                tb_MixGain.MaxValue = (float)Convert.ToDecimal(gainRows[0]["maxvalue"].ToString(), culture);
                tb_MixGain.MinValue = (float)Convert.ToDecimal(gainRows[0]["minvalue"].ToString(), culture);
                tb_MixGain.SmallChange = (float)Convert.ToDecimal(gainRows[0]["step"].ToString(), culture);
            }
            tb_MixGain.Value = dm.MixerList[_route].Mixer.Gain;
            tb_MixGain.PhaseValue = dm.MixerList[_route].Mixer.Phase;

            // A route such as "0-2" splits into "0" and "2", so the title becomes InputNames["0"]
            // + "-" + OutputNames["2"].
            string[] path = _route.Split('-');
            tb_MixGain.Text = dm.InputNames[path[0]] + "-" + dm.OutputNames[path[1]];
        }

        private void tb_MixGain_ValueChanged(object sender, EventArgs e)
        {
            CSysMess.Saved = false;
            DevMess dm = _dr["mess"] as DevMess;
            dm.MixerList[_route].Mixer.Gain = tb_MixGain.Value;
            tm.Enabled = true;
        }

        private void tb_MixGain_BarMouseUp(object sender, MouseEventArgs e)
        {
            CSysMess.Saved = false;
            DevMess dm = _dr["mess"] as DevMess;
            dm.MixerList[_route].Mixer.Gain = tb_MixGain.Value;
            FrameBuild.BuildFrame(_dr, dm.MixerList[_route], (ushort)FrameTypes.FrameProg, true);
        }

        private void tb_MixGain_LostFocus(object sender, EventArgs e)
        {
            CSysMess.Saved = false;
            DevMess dm = _dr["mess"] as DevMess;
            dm.MixerList[_route].Mixer.Gain = tb_MixGain.Value;
            FrameBuild.BuildFrame(_dr, dm.MixerList[_route], (ushort)FrameTypes.FrameProg, true);
        }

        private void tb_MixGain_InvertButtonClick(object sender, EventArgs e)
        {
            CSysMess.Saved = false;
            DevMess dm = _dr["mess"] as DevMess;
            dm.MixerList[_route].Mixer.Phase = tb_MixGain.PhaseValue;
            FrameBuild.BuildFrame(_dr, dm.MixerList[_route], (ushort)FrameTypes.FrameProg, false);
        }

        void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disabling the timer first makes each arming send one frame, even though AutoReset is
            // on.
            tm.Enabled = false;
            DevMess dm = _dr["mess"] as DevMess;
            FrameBuild.BuildFrame(_dr, dm.MixerList[_route], (ushort)FrameTypes.FrameProg, false);
        }
    }
}

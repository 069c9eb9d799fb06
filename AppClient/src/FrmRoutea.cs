/*
 * Shows one RoutingControl per output of the device stored in DevRow, and keeps the route toggles
 * in routelist until SetRoute applies them. Initial reads the DevMess from the row's "mess"
 * column. Each output gets the MixerList keys that contain its name and have Mute 0. The controls
 * are stacked in the middle of the panel and a caption label is added above them. Each button
 * click records the Mute value it implies and sets CSysMess.Saved to false. DevRow must be set
 * before Load. SetRoute is then called from outside to write the recorded values to the mixers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    public partial class FrmRoutea : Form
    {
        /// <summary>
        /// The key is "button name-output name", the same form as the MixerList keys. The value is
        /// the Mute value to write, and the last click on a key overwrites any earlier one.
        /// </summary>
        private Dictionary<string, byte> routelist=new Dictionary<string, byte>();

        public FrmRoutea()
        {
            InitializeComponent();
        }

        private DataRow _dr = null;
        public DataRow DevRow
        {
            get { return _dr; }
            set { _dr = value; }
        }

        private void FrmRoutea_Load(object sender, EventArgs e)
        {
            Initial();
        }

        private void Initial()
        {
            int width = Width;
            // Clears the panel so that Initial rebuilds every control from the current device
            // data.
            pnl_Route.Controls.Clear();

            DevMess devinfo = _dr["mess"] as DevMess;
            foreach (string item in devinfo.OutputNames.Keys)
            {
                RoutingControl rc = new RoutingControl();
                rc.OutputName = item;
                rc.Name = item;
                rc.InputNum = devinfo.InputNum;
                rc.OutPutText = devinfo.OutputNames[item] + " =";
                List<string> list = new List<string>();
                foreach (string name in devinfo.MixerList.Keys)
                {
                    // This is a substring test. For example, the mixer "In2-Out1" falls under
                    // output "Out1".
                    if (!name.Contains(item))
                        continue;

                    if (devinfo.MixerList[name].Mixer.Mute == 0)
                    {
                        list.Add(name);
                    }
                }
                rc.RouteList = list;
                rc.ButtonClick += new EventHandler(rc_ButtonClick);
                pnl_Route.Controls.Add(rc);
            }

            // The size of the first control is used for all of them. The label is not added yet,
            // so every control counted here is a RoutingControl.
            int rcwidth = pnl_Route.Controls[0].Width;
            int rcheigth = pnl_Route.Controls[0].Height;
            int startX = (pnl_Route.Width - rcwidth) / 2;
            // Centres a stack of n controls with 20-pixel gaps. For example, a height of 392,
            // controls 40 high and n=3 give (392-180+20)/2 = 116, which equals (392-160)/2 for a
            // stack 160 high.
            int startY = (pnl_Route.Height - (rcheigth + 20) * pnl_Route.Controls.Count + 20) / 2;

            for (int i = 0; i < pnl_Route.Controls.Count; i++)
            {
                pnl_Route.Controls[i].Location = new System.Drawing.Point(startX, startY + (rcheigth + 20) * i);
            }

            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.BackColor = System.Drawing.Color.Transparent;
            lbl.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.Name, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl.ForeColor = System.Drawing.Color.Black;
            lbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl.Location = new System.Drawing.Point(322, 8);
            lbl.Name = "lbl";
            lbl.Size = new System.Drawing.Size(88, 16);
            lbl.TabIndex = 9;
            string caption = AppCommon.GetText("C0017");
            if (devinfo.InputNum < 3)
            {
                lbl.Text = caption;
            }
            else
            {
                // With three or more inputs the caption gets a "==== " prefix.
                lbl.Text = "==== " + caption;
            }
            if (devinfo.InputNum > 1)
            {
                // The offset is 125 plus 18 per input plus 40. For example, 4 inputs put the label
                // 237 pixels right of the first control, and a single input gives 165.
                lbl.Left = pnl_Route.Controls[0].Left + 125 + devinfo.InputNum * 18 + 40;
            }
            else
            {
                lbl.Left = pnl_Route.Controls[0].Left + 125 + 40;
            }
            // Places the label one and a half label heights above the first control.
            lbl.Top = startY-((int)(lbl.Height * 1.5));
            pnl_Route.Controls.Add(lbl);
        }

        private void rc_ButtonClick(object sender, EventArgs e)
        {
            DevMess devinfo = _dr["mess"] as DevMess;
            CSysMess.Saved = false;

            RoutingControl rc = sender as RoutingControl;
            ButtonItem btn = rc.ButtonList.SelectedItem;
            string name = btn.Name + "-" + rc.OutputName;
            byte value = 0;
            // A button that is selected maps to Mute 0 and any other button maps to Mute 1.
            if (btn.IsSelect)
            {
                value = 0;
            }
            else
            {
                value = 1;
            }
            if (!routelist.ContainsKey(name))
            {
                routelist.Add(name, value);
            }
            else
            {
                routelist[name] = value;
            }
        }

        public void SetRoute()
        {
            DevMess devinfo = _dr["mess"] as DevMess;

            foreach (string name in routelist.Keys)
            {
                // Only values that differ from the mixer's current Mute are written; routelist is
                // not cleared afterwards.
                if (routelist[name] == devinfo.MixerList[name].Mixer.Mute)
                    continue;
                devinfo.MixerList[name].Mixer.Mute = routelist[name];
            }
            // The device row is refreshed after the mute values are written, and this runs even
            // when nothing changed.
            DevHelper.InitlRoute(_dr);
        }
    }
}

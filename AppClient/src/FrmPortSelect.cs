/*
 * Lets the user choose a serial port and baud rate, opens the port with them and stores them as
 * the system setting. On load it lists the machine's port names, preselects the stored port if it
 * is still present, and shows the stored baud rate. Refresh lists the ports again. OK copies both
 * choices into DevOperate.CSysMess and tries to open the port. Only if that succeeds does it save
 * the settings and close with DialogResult.OK. Close returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    public partial class FrmPortSelect : Win8Base
    {
        public FrmPortSelect()
        {
            InitializeComponent();
        }

        private void FrmPortSelect_Load(object sender, EventArgs e)
        {
            AddCom();
            // The rate text is the number plus " bps", the same suffix the OK handler strips
            // before parsing.
            cob_Rate.Text = DevOperate.CSysMess.BaudRate.ToString() + " bps";
            SetColor();
        }

        /// <summary>
        /// 添加系统串口
        /// </summary>
        private void AddCom()
        {
            // Cleared first so a refresh drops ports that are no longer reported.
            cob_Port.Items = null;
            string[] com = System.IO.Ports.SerialPort.GetPortNames();
            List<string> ports = new List<string>();
            using (MySerialPort serPort = new MySerialPort())
            {
                foreach (string str in com)
                {
                    ports.Add(str);
                }
            }
            cob_Port.Items = ports.ToArray();
            if (cob_Port.Items.Length > 0)
            {
                // The stored port is kept only if it is still listed; otherwise the first listed
                // port is chosen.
                if (DevOperate.CSysMess.Port != "" && ports.Contains(DevOperate.CSysMess.Port))
                {
                    cob_Port.Text = DevOperate.CSysMess.Port;
                }
                else
                {
                    cob_Port.Text = cob_Port.Items[0];
                }
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                DevOperate.CSysMess.Port = cob_Port.Text;
                // Removes the suffix to get the integer, e.g. "115200 bps" gives 115200; text that
                // does not parse throws and is reported by the catch below.
                DevOperate.CSysMess.BaudRate = Convert.ToInt32(cob_Rate.Text.Replace(" bps", ""));
                bool isOpen = DevOperate.PortHelper.OpenComPort(DevOperate.CSysMess.Port, DevOperate.CSysMess.BaudRate, 8);
                if (isOpen)
                {
                    // CSysMess already holds the new values, but SystemSet and the saved settings
                    // change only after the port opened.
                    DevOperate.CSysMess.SystemSet.BaudRate = DevOperate.CSysMess.BaudRate;
                    DevOperate.CSysMess.SystemSet.Port = DevOperate.CSysMess.Port;
                    DevOperate.CCommon.SaveSystemSet();
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    AppCommon.ShowTips("M0004");
                }
            }
            catch (Exception ex)
            {
                AppCommon.ShowTips(ex.ToString());
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SetColor()
        {
            Color c = ControlMess.AppColor;
            this.btn_Close.BaseColor = c;
            this.btn_Ok.BaseColor = c;
            this.btn_Refresh.BaseColor = c;
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            AddCom();
        }
    }
}

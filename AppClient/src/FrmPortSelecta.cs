 /*
  * Lets the user pick a serial port and baud rate, then opens that port and stores the choice in
  * DevOperate.CSysMess and the saved system settings. On load it probes every port name the system
  * reports and lists only those that open. The caller then calls SetPort to apply the selection.
  */
 using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

using System.Windows.Forms;

namespace AppClient
{
    public partial class FrmPortSelecta : FormBase
    {
        public FrmPortSelecta()
        {
            InitializeComponent();
        }
        private void FrmPortSelecta_Load(object sender, EventArgs e)
        {
            // The port in use is closed first, which frees it so the probe below can open it like
            // any other port.
            if (DevOperate.CSysMess.Port != null && DevOperate.CSysMess.Port != "")//关闭端口，停止通信
            {
                DevOperate.PortHelper.CloseComPort();
            }
            string[] names = SerialPort.GetPortNames();
            List<string> ports = new List<string>();
            using (AppControl.MySerialPort s = new AppControl.MySerialPort())
                foreach (string item in names)
                {
                    // A port that throws on Open is skipped; each port that opens is closed again
                    // at once and listed.
                    try
                    {
                        s.PortName = item;
                        s.Open();
                    }
                    catch { continue; }
                    s.Close();
                    ports.Add(item);
                }
            cob_Port.Items = ports.ToArray();
            if (cob_Port.Items.Length > 0)
            {
                // Reselects the saved port when it is still available, otherwise the first listed
                // port.
                if (DevOperate.CSysMess.Port != "" && ports.Contains(DevOperate.CSysMess.Port))
                {
                    cob_Port.Text = DevOperate.CSysMess.Port;
                }
                else
                {
                    cob_Port.Text = cob_Port.Items[0];
                }
            }
            cob_Rate.Text = DevOperate.CSysMess.BaudRate + " bps";
        }
        /// <summary>
        /// 端口设置
        /// </summary>
        /// <returns></returns>
        public bool SetPort()
        {
            if (string.IsNullOrEmpty(cob_Port.Text))
            {
                AppCommon.ShowTips("M0015");
                return false;
            }
            DevOperate.CSysMess.Port = cob_Port.Text;
            // Strips the unit before parsing: '115200 bps' becomes 115200, and '9600  bps' leaves
            // '9600 ', which Convert.ToInt32 still accepts because trailing white space is
            // allowed.
            DevOperate.CSysMess.BaudRate = Convert.ToInt32(cob_Rate.Text.Replace(" bps", ""));
            bool isOpen = DevOperate.PortHelper.OpenComPort(DevOperate.CSysMess.Port, DevOperate.CSysMess.BaudRate, 8);
            if (!isOpen)
            {
                AppCommon.ShowTips("M0004");
            }
            // The choice is saved even when opening failed; the return value tells the caller
            // whether the port is open.
            DevOperate.CSysMess.SystemSet.BaudRate = DevOperate.CSysMess.BaudRate;
            DevOperate.CSysMess.SystemSet.Port = DevOperate.CSysMess.Port;
            DevOperate.CCommon.SaveSystemSet();
            return isOpen;
        }
    }
}

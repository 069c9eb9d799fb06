/*
 * Fills the about dialog when it loads: both software-version labels get the application version
 * and date, the hardware label gets the connected device's revision and date or stays blank, and
 * an optional logo file replaces the built-in picture.
 */
using System;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using System.IO;

namespace AppClient
{
    public partial class FrmAbout : Win8Base
    {
        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            // The padded text sits between each version and its date, in both the software and
            // hardware lines.
            string date = "  " + AppCommon.GetText("C0016") + "  ";
            // Replace drops every "V", so "V1.2.3" shows as "1.2.3" followed by the date.
            lbl_ver.Text = CSysMess.Ver.Replace("V", "") + date + CSysMess.VerDate;
            lbl_ver1.Text = lbl_ver.Text;
            btn_Close.BaseColor = ControlMess.AppColor;

            if (CSysMess.CurDevRow == null)
            {
                lbl_HwVer.Text = "";
            } else {
                DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
                // An offline device shows a blank hardware version, the same as having no current
                // row.
                if (mess.Online)
                {
                    // Revision parts are joined with dots, so 2, 0 and 5 become "2.0.5".
                    lbl_HwVer.Text = mess.DevInf.DevVer.Rev1 + "." + mess.DevInf.DevVer.Rev2 + "." + mess.DevInf.DevVer.Rev3;
                    lbl_HwVer.Text += date + mess.DevInf.DevDate;
                } else {
                    lbl_HwVer.Text = "";
                }
            }
            // The custom logo does not depend on a current device row.
            LoadAdvImage();
        }

        private void LoadAdvImage()
        {
            // Any folder or image error is ignored, and the built-in picture stays.
            try
            {
                string psth = System.Windows.Forms.Application.StartupPath + @"\img";
                // A missing folder is created but nothing is loaded, so the designer image stays
                // until logo.png is placed there.
                if (!Directory.Exists(psth))
                {
                    Directory.CreateDirectory(psth);
                } else {
                    if (!File.Exists(psth + @"\logo.png")) return;
                    pBox.Load(psth + @"\logo.png");
                }
            }
            catch (Exception)
            { 
                //跳过
            }
        }


        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

/*
 * Lets the user pick one of two editions, stores the choice in the system settings and restarts
 * the application so it takes effect; the captions are chosen by language when the form loads.
 */
using System;
using System.Windows.Forms;
using AppControl;
using AppHelper;
using DevOperate;

namespace AppClient
{
    public partial class FrmLogin : Win8Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // Only the ZH language gets Chinese captions; every other language gets the English
            // ones, which match the designer defaults.
            if (LanguageHelper.AppLanguage == LanguageHelper.Language.ZH)
            {
                this.Text = "版本选择";
                btn_NetWorking.Text = "网络版";
                btn_Personal.Text = "单机版";
            }
            else
            {
                this.Text = "Studio Version Select";
                btn_NetWorking.Text = "NetWork Edition";
                btn_Personal.Text = "Personal Edition";
            }
        }

        private void btn_Personal_Click(object sender, EventArgs e)
        {
            // Edition 1 is set here and 2 by the other button; if saving fails, no restart happens
            // and the form stays open.
            CSysMess.SystemSet.Edition = 1;
            if (CCommon.SaveSystemSet())
            {
                Application.Restart();
            }
        }

        private void btn_NetWorking_Click(object sender, EventArgs e)
        {
            CSysMess.SystemSet.Edition = 2;
            if (CCommon.SaveSystemSet())
            {
                Application.Restart();
            }
        }
    }
}

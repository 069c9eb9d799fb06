/*
 * Starts the desktop client: it fills the shared CSysMess state with settings, module and
 * default-value tables, opens the Access file data\data.mdb, loads the SysLang text rows, then
 * runs the main window picked by the saved edition.
 */
using AppControl;
using DevOperate;
using System;
using System.Linq;
using System.Windows.Forms;
using AppHelper;

namespace AppClient
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AppCommon.InitiSystemSet();
            CSysMess.ModuleDt = AppCommon.LoadModuleDt();
            CSysMess.DefValueDt = AppCommon.LoadDefValueDt();

            CSysMess.IsAdmin = false;
            CSysMess.Ver = "V2.02";
            CSysMess.VerDate = "2015-10-12";
            // StartupPath is the executable's folder, so the database is found regardless of the
            // working directory.
            string mysdatabase = Application.StartupPath + "\\data\\data.mdb";

            string dbconnecting = DbOpt.GetDBTypeString("", mysdatabase, "", "", DataBaseUseType.Ole);
            CSysMess.DBConnecting = dbconnecting;
            CSysMess.DB = new DbOleCtrl(dbconnecting);
            // Single quotes in the language id are doubled so they cannot end the SQL literal, and
            // the "" prefix turns a null SysLang into an empty string.
            CSysMess.TextDt = CSysMess.DB.ExecSql("select * from SysLang where langid='" + ("" + CSysMess.SysLang).Replace("'", "''") + "' order by cname", true);

            // The edition's colour is used directly as an index into ColorList, so a stored value
            // outside the list's range throws before the main window opens.
            AppControl.ControlMess.AppColor =  ControlMess.ColorList[CSysMess.SystemSet.Edition == 2 ? CSysMess.SystemSet.NetWorkColor : CSysMess.SystemSet.PersonalColor];
            // Run blocks until the returned form closes, which ends the program.
            Application.Run(MainForm());
        }

        /// <summary>
        /// 按保存的版本选择主窗口：1单机版，2网络版，未选择时先选择版本
        /// </summary>
        internal static Form MainForm()
        {
            // Any value other than 1 or 2, such as 0, opens FrmLogin.
            switch (CSysMess.SystemSet.Edition)
            {
                case 1: return new FrmMainSingle();
                case 2: return new FrmMain();
                default: return new FrmLogin();
            }
        }
    }
}

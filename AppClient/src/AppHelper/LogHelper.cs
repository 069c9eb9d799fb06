/*
 * Appends a timestamped entry to Log.txt in the program folder, holding the caller's context text
 * and the exception's full text. The file is created if needed, and a write failure propagates to
 * the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AppHelper
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// 把异常写入程序目录的Log.txt
        /// </summary>
        /// <param name="info">附加信息</param>
        /// <param name="ex">异常</param>
        public static void WriteLog(string info, Exception ex)
        {
            File.AppendAllText(Application.StartupPath + @"\Log.txt",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + info + Environment.NewLine + ex + Environment.NewLine);
        }
    }
}

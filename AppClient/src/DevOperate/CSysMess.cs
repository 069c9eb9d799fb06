using System.Collections.Generic;
using System.Data;
using AppHelper;

namespace DevOperate
{
    /// <summary>
    /// 系统公共信息
    /// </summary>
    public static class CSysMess
    {
        /// <summary>
        /// 系统设置
        /// </summary>
        public static SystemSet SystemSet;
        /// <summary>
        /// 串口
        /// </summary>
        public static string Port;
        /// <summary>
        /// 波特率
        /// </summary>
        public static int BaudRate;
        /// <summary>
        /// 文本语言编号
        /// </summary>
        public static string SysLang;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string DBConnecting;
        /// <summary>
        /// 数据库操作
        /// </summary>
        public static DbOleCtrl DB;
        /// <summary>
        /// 界面文本表
        /// </summary>
        public static DataTable TextDt;
        /// <summary>
        /// 各机型的模块表（键为产品编号）
        /// </summary>
        public static Dictionary<uint, DataTable> ModuleDt;
        /// <summary>
        /// 各机型的默认参数表（键为产品编号）
        /// </summary>
        public static Dictionary<uint, DataTable> DefValueDt;
        /// <summary>
        /// 工程设备表
        /// </summary>
        public static DataTable ProjectDt;
        /// <summary>
        /// 当前设备
        /// </summary>
        public static DataRow CurDevRow;
        /// <summary>
        /// 工程模式：0单机版，其他网络版
        /// </summary>
        public static int ProMode;
        /// <summary>
        /// 工程已保存
        /// </summary>
        public static bool Saved;
        /// <summary>
        /// 工程文件路径
        /// </summary>
        public static string SavePath;
        /// <summary>
        /// 每个通道的EQ预置数
        /// </summary>
        public static int EqPresetCount = 8;
        /// <summary>
        /// 管理员
        /// </summary>
        public static bool IsAdmin;
        /// <summary>
        /// 正在添加新设备
        /// </summary>
        public static bool IsAddNew;
        /// <summary>
        /// 正在修改设备地址
        /// </summary>
        public static bool IsEditAddr;
        /// <summary>
        /// 已连接设备
        /// </summary>
        public static bool Connected;
        /// <summary>
        /// 读取电平表
        /// </summary>
        public static bool IsReadVu;
        /// <summary>
        /// 软件版本
        /// </summary>
        public static string Ver;
        /// <summary>
        /// 软件日期
        /// </summary>
        public static string VerDate;
        /// <summary>
        /// 输入通道显示字母
        /// </summary>
        public static string[] Inlist = { "A", "B", "C", "D", "E", "F", "G", "H" };
        /// <summary>
        /// 输出通道显示编号
        /// </summary>
        public static string[] Outlist = { "1", "2", "3", "4", "5", "6", "7", "8" };
        /// <summary>
        /// 应答错误码的文本
        /// </summary>
        public static Dictionary<uint, string> Err = new Dictionary<uint, string>
        {
            { 1, "Checksum error" },
            { 2, "Unknown function code" },
            { 3, "Parameter out of range" },
            { 4, "Preset not found" }
        };
    }
}

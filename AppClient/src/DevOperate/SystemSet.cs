using System;

namespace DevOperate
{
    /// <summary>
    /// 系统设置（保存在SystemSet.dat）
    /// </summary>
    [Serializable]
    public class SystemSet
    {
        /// <summary>
        /// 串口
        /// </summary>
        public string Port;
        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate;
        /// <summary>
        /// 界面语言：0中文，其他英文
        /// </summary>
        public int AppLanguage;
        /// <summary>
        /// 文本语言编号
        /// </summary>
        public string SysLang;
        /// <summary>
        /// 单机版主题颜色序号
        /// </summary>
        public int PersonalColor;
        /// <summary>
        /// 网络版主题颜色序号
        /// </summary>
        public int NetWorkColor;
        /// <summary>
        /// 版本：1单机版，2网络版
        /// </summary>
        public int Edition;
        /// <summary>
        /// 自动搜索设备
        /// </summary>
        public bool AutoScanDevice;
        /// <summary>
        /// 自动保存
        /// </summary>
        public bool AutoSave;
        /// <summary>
        /// 启动时打开上次的文件
        /// </summary>
        public bool OpenLastFile;
    }
}

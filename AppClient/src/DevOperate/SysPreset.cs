using System;

namespace DevOperate
{
    /// <summary>
    /// 工程文件
    /// </summary>
    [Serializable]
    public class SysPreset
    {
        /// <summary>
        /// 工程模式
        /// </summary>
        public int ProMode;
        /// <summary>
        /// 设备
        /// </summary>
        public DevPreset[] sPreset;
    }
}

using System;

namespace DevOperate
{
    /// <summary>
    /// 设备基本信息（搜索应答）
    /// </summary>
    [Serializable]
    public class BaseMode
    {
        /// <summary>
        /// 设备地址
        /// </summary>
        public ushort DevAddr;
    }
}

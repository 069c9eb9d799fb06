using System;

namespace DevOperate
{
    /// <summary>
    /// 设备信息（搜索应答）
    /// </summary>
    [Serializable]
    public class ProDevInf : ICloneable
    {
        /// <summary>
        /// 产品编号
        /// </summary>
        public uint ProId;
        /// <summary>
        /// CPU编号
        /// </summary>
        public uint CpuId;
        /// <summary>
        /// 设备地址
        /// </summary>
        public ushort DevAddr;
        /// <summary>
        /// 固件版本
        /// </summary>
        public DevVer DevVer = new DevVer();
        /// <summary>
        /// 固件日期（yyyyMMdd）
        /// </summary>
        public uint DevDate;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            ProDevInf inf = (ProDevInf)MemberwiseClone();
            inf.DevVer = (DevVer)DevVer.Clone();
            return inf;
        }
    }

    /// <summary>
    /// 固件版本
    /// </summary>
    [Serializable]
    public class DevVer : ICloneable
    {
        /// <summary>
        /// 主版本
        /// </summary>
        public byte Rev1;
        /// <summary>
        /// 次版本
        /// </summary>
        public byte Rev2;
        /// <summary>
        /// 修订号
        /// </summary>
        public byte Rev3;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

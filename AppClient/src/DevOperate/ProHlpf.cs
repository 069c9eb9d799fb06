using System;

namespace DevOperate
{
    /// <summary>
    /// 高通/低通参数
    /// </summary>
    [Serializable]
    public class ProHlpf : ProBase
    {
        /// <summary>
        /// 高通/低通
        /// </summary>
        public Hlpf Hlpf = new Hlpf();
    }

    /// <summary>
    /// 高通/低通
    /// </summary>
    [Serializable]
    public class Hlpf : ICloneable
    {
        /// <summary>
        /// 斜率序号
        /// </summary>
        public byte Type;
        /// <summary>
        /// 频率(Hz)
        /// </summary>
        public uint Fc;
        /// <summary>
        /// 旁通：1旁通
        /// </summary>
        public byte Bypass;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

using System;

namespace DevOperate
{
    /// <summary>
    /// 参量均衡参数
    /// </summary>
    [Serializable]
    public class ProPeq : ProBase
    {
        /// <summary>
        /// 参量均衡
        /// </summary>
        public Peq Peq = new Peq();
    }

    /// <summary>
    /// 参量均衡
    /// </summary>
    [Serializable]
    public class Peq : ICloneable
    {
        /// <summary>
        /// 类型
        /// </summary>
        public byte Type;
        /// <summary>
        /// 频率(Hz)
        /// </summary>
        public uint Fc;
        /// <summary>
        /// 增益(dB)
        /// </summary>
        public float Gain;
        /// <summary>
        /// Q值
        /// </summary>
        public float Q;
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

using System;

namespace DevOperate
{
    /// <summary>
    /// 延时参数
    /// </summary>
    [Serializable]
    public class ProDelay : ProBase
    {
        /// <summary>
        /// 延时
        /// </summary>
        public Delay Delay = new Delay();
    }

    /// <summary>
    /// 延时
    /// </summary>
    [Serializable]
    public class Delay : ICloneable
    {
        /// <summary>
        /// 延时时间(ms)
        /// </summary>
        public float Time;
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

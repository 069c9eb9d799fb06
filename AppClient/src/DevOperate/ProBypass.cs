using System;

namespace DevOperate
{
    /// <summary>
    /// 旁通参数
    /// </summary>
    [Serializable]
    public class ProBypass : ProBase
    {
        /// <summary>
        /// 旁通
        /// </summary>
        public Bypass Bypass = new Bypass();
    }

    /// <summary>
    /// 旁通
    /// </summary>
    [Serializable]
    public class Bypass : ICloneable
    {
        /// <summary>
        /// 旁通：1旁通
        /// </summary>
        public uint BpValue;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

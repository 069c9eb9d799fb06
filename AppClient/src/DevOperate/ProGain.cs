using System;

namespace DevOperate
{
    /// <summary>
    /// 增益参数
    /// </summary>
    [Serializable]
    public class ProGain : ProBase
    {
        /// <summary>
        /// 增益
        /// </summary>
        public Gain Gain = new Gain();
    }

    /// <summary>
    /// 增益
    /// </summary>
    [Serializable]
    public class Gain : ICloneable
    {
        /// <summary>
        /// 增益(dB)
        /// </summary>
        public float Value;
        /// <summary>
        /// 静音：1静音
        /// </summary>
        public byte Mute;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

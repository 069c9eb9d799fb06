using System;

namespace DevOperate
{
    /// <summary>
    /// 白噪声参数
    /// </summary>
    [Serializable]
    public class ProWhiteNoise : ProBase
    {
        /// <summary>
        /// 白噪声
        /// </summary>
        public WhiteNoise WhiteNoise = new WhiteNoise();
    }

    /// <summary>
    /// 白噪声
    /// </summary>
    [Serializable]
    public class WhiteNoise : ICloneable
    {
        /// <summary>
        /// 开关：1开
        /// </summary>
        public byte OnOff;
        /// <summary>
        /// 增益(dB)
        /// </summary>
        public float Gain;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

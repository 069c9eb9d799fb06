using System;

namespace DevOperate
{
    /// <summary>
    /// 粉红噪声参数
    /// </summary>
    [Serializable]
    public class ProPinkNoise : ProBase
    {
        /// <summary>
        /// 粉红噪声
        /// </summary>
        public PinkNoise PinkNoise = new PinkNoise();
    }

    /// <summary>
    /// 粉红噪声
    /// </summary>
    [Serializable]
    public class PinkNoise : ICloneable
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

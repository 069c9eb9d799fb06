using System;

namespace DevOperate
{
    /// <summary>
    /// 正弦波参数
    /// </summary>
    [Serializable]
    public class ProSineWave : ProBase
    {
        /// <summary>
        /// 正弦波
        /// </summary>
        public SineWave SineWave = new SineWave();
    }

    /// <summary>
    /// 正弦波
    /// </summary>
    [Serializable]
    public class SineWave : ICloneable
    {
        /// <summary>
        /// 开关：1开
        /// </summary>
        public byte OnOff;
        /// <summary>
        /// 频率(Hz)
        /// </summary>
        public uint Freq;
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

using System;

namespace DevOperate
{
    /// <summary>
    /// 混音参数
    /// </summary>
    [Serializable]
    public class ProMixer : ProBase
    {
        /// <summary>
        /// 混音
        /// </summary>
        public Mixer Mixer = new Mixer();
    }

    /// <summary>
    /// 混音
    /// </summary>
    [Serializable]
    public class Mixer : ICloneable
    {
        /// <summary>
        /// 增益(dB)
        /// </summary>
        public float Gain;
        /// <summary>
        /// 反相：1反相
        /// </summary>
        public byte Phase;
        /// <summary>
        /// 静音：0接通，1断开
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

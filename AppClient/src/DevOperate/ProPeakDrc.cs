using System;

namespace DevOperate
{
    /// <summary>
    /// 限幅参数
    /// </summary>
    [Serializable]
    public class ProPeakDrc : ProBase
    {
        /// <summary>
        /// 限幅
        /// </summary>
        public PeakDrc PeakDrc = new PeakDrc();
    }

    /// <summary>
    /// 限幅
    /// </summary>
    [Serializable]
    public class PeakDrc : ICloneable
    {
        /// <summary>
        /// 阈值(dB)
        /// </summary>
        public float Thrd;
        /// <summary>
        /// 比例
        /// </summary>
        public float Ratio;
        /// <summary>
        /// 释放时间(ms)
        /// </summary>
        public uint Release;
        /// <summary>
        /// 保持时间(ms)
        /// </summary>
        public uint Hold;
        /// <summary>
        /// 拐点增幅
        /// </summary>
        public uint Knee;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

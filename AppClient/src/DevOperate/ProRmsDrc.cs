using System;

namespace DevOperate
{
    /// <summary>
    /// 压缩/噪声门参数
    /// </summary>
    [Serializable]
    public class ProRmsDrc : ProBase
    {
        /// <summary>
        /// 压缩/噪声门
        /// </summary>
        public RmsDrc RmsDrc = new RmsDrc();
    }

    /// <summary>
    /// 压缩/噪声门
    /// </summary>
    [Serializable]
    public class RmsDrc : ICloneable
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
        /// 启动时间(ms)
        /// </summary>
        public uint Attack;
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

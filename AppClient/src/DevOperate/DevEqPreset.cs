using System;

namespace DevOperate
{
    /// <summary>
    /// EQ预置文件
    /// </summary>
    [Serializable]
    public class DevEqPreset
    {
        /// <summary>
        /// 预置号
        /// </summary>
        public int Index;
        /// <summary>
        /// 产品编号
        /// </summary>
        public uint ProId;
        /// <summary>
        /// 机型
        /// </summary>
        public string Unit;
        /// <summary>
        /// 1输入，2输出
        /// </summary>
        public int InOrOut;
        /// <summary>
        /// 均衡
        /// </summary>
        public ProPeq[] EqPreset;
        /// <summary>
        /// 高通（输出）
        /// </summary>
        public ProHlpf HpfPreset;
        /// <summary>
        /// 低通（输出）
        /// </summary>
        public ProHlpf LpfPreset;
    }
}

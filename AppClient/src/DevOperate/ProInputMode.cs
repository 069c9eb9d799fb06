using System;

namespace DevOperate
{
    /// <summary>
    /// 输入源参数
    /// </summary>
    [Serializable]
    public class ProInputMode : ProBase
    {
        /// <summary>
        /// 输入源
        /// </summary>
        public InputMode InputMode = new InputMode();
    }

    /// <summary>
    /// 输入源
    /// </summary>
    [Serializable]
    public class InputMode : ICloneable
    {
        /// <summary>
        /// 输入源序号
        /// </summary>
        public uint Mode;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

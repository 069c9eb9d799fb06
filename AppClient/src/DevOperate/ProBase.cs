/*
 * Base of the parameter packets, placed by module, channel and index. Clone copies the object and
 * then clones every ICloneable field, so the copy gets its own body object instead of sharing the
 * original's.
 */
using System;
using System.Reflection;

namespace DevOperate
{
    /// <summary>
    /// 参数包基类：模块、通道和序号说明参数在设备上的位置
    /// </summary>
    [Serializable]
    public abstract class ProBase : ICloneable
    {
        /// <summary>
        /// 模块
        /// </summary>
        public AudioModule Module;
        /// <summary>
        /// 通道：输入n为n，输出n为0x10+n，整机模块为0；混音为输入号
        /// </summary>
        public byte Channel;
        /// <summary>
        /// 序号：均衡为段号，混音为输出号
        /// </summary>
        public byte Index;

        /// <summary>
        /// 深复制（参数体一并复制）
        /// </summary>
        public object Clone()
        {
            ProBase pb = (ProBase)MemberwiseClone();
            // GetType() is the runtime subclass, so public fields declared there, such as
            // ProGain.Gain, are visited too.
            foreach (FieldInfo fi in GetType().GetFields())
            {
                ICloneable c = fi.GetValue(pb) as ICloneable;
                // Fields that are null or not ICloneable keep the value MemberwiseClone copied.
                if (c != null) fi.SetValue(pb, c.Clone());
            }
            return pb;
        }
    }
}

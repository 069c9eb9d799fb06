using System;

namespace DevOperate
{
    /// <summary>
    /// 设置设备地址
    /// </summary>
    [Serializable]
    public class ProDevAddr : ICloneable
    {
        /// <summary>
        /// 新地址
        /// </summary>
        public ushort Addr;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// 保存存档/读取存档名称
    /// </summary>
    [Serializable]
    public class ProPresetSave : ICloneable
    {
        /// <summary>
        /// 存档号
        /// </summary>
        public uint PresetNo;
        /// <summary>
        /// 存档名称（20字符）
        /// </summary>
        public char[] PresetName = new char[20];

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            ProPresetSave ps = (ProPresetSave)MemberwiseClone();
            ps.PresetName = (char[])PresetName.Clone();
            return ps;
        }
    }

    /// <summary>
    /// 调用存档/设置开机存档
    /// </summary>
    [Serializable]
    public class ProPresetLoad : ICloneable
    {
        /// <summary>
        /// 存档号
        /// </summary>
        public uint LoadNo;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// 读取存档信息
    /// </summary>
    [Serializable]
    public class ProPresetInfoGet : ICloneable
    {
        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// 存档上传开始/结束
    /// </summary>
    [Serializable]
    public class ProPresetCopy : ICloneable
    {
        /// <summary>
        /// 存档号
        /// </summary>
        public uint PresetNo;
        /// <summary>
        /// 1开始，2结束
        /// </summary>
        public byte SaveFlag;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// 删除存档
    /// </summary>
    [Serializable]
    public class ProDelPreset : ICloneable
    {
        /// <summary>
        /// 按位选择要删除的存档
        /// </summary>
        public uint Valid;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

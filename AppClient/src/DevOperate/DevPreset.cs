using System;

namespace DevOperate
{
    /// <summary>
    /// 工程文件中的一台设备
    /// </summary>
    [Serializable]
    public class DevPreset
    {
        /// <summary>
        /// 设备键
        /// </summary>
        public string Guid;
        /// <summary>
        /// 产品编号
        /// </summary>
        public uint Proid;
        /// <summary>
        /// 设备地址
        /// </summary>
        public ushort Addr;
        /// <summary>
        /// 序号
        /// </summary>
        public int Xh;
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DevNmae;
        /// <summary>
        /// 机型
        /// </summary>
        public string Unit;
        /// <summary>
        /// CPU编号
        /// </summary>
        public string CpuId;
        /// <summary>
        /// 输入联调
        /// </summary>
        public string InGains;
        /// <summary>
        /// 输出联调
        /// </summary>
        public string OutGains;
        /// <summary>
        /// 输入通道列表
        /// </summary>
        public string[] InputList;
        /// <summary>
        /// 输出通道列表
        /// </summary>
        public string[] OutputList;
        /// <summary>
        /// 路由列表
        /// </summary>
        public string[] RouteList;
        /// <summary>
        /// 每个输入显示的均衡段数
        /// </summary>
        public int[] EqShowNum;
        /// <summary>
        /// 设备基本信息
        /// </summary>
        public BaseMode BaseMode;
        /// <summary>
        /// 设备信息
        /// </summary>
        public ProDevInf DevInf;
        /// <summary>
        /// 输入通道数
        /// </summary>
        public int InputNum;
        /// <summary>
        /// 输出通道数
        /// </summary>
        public int OutputNum;
        /// <summary>
        /// 输入通道键
        /// </summary>
        public string[] InChannelList;
        /// <summary>
        /// 输入通道名称
        /// </summary>
        public string[] InNameList;
        /// <summary>
        /// 输出通道键
        /// </summary>
        public string[] OutChannelList;
        /// <summary>
        /// 输出通道名称
        /// </summary>
        public string[] OutNameList;
        /// <summary>
        /// 输入增益
        /// </summary>
        public ProGain[] InGainList;
        /// <summary>
        /// 输出增益
        /// </summary>
        public ProGain[] OutGainList;
        /// <summary>
        /// 有延时的输入的延时
        /// </summary>
        public ProDelay[] InDelayList;
        /// <summary>
        /// 输出延时
        /// </summary>
        public ProDelay[] OutDelayList;
        /// <summary>
        /// 输入均衡段数
        /// </summary>
        public int InPeqCount;
        /// <summary>
        /// 输入均衡[通道, 段号]
        /// </summary>
        public ProPeq[,] InPeqList;
        /// <summary>
        /// 输出均衡段数
        /// </summary>
        public int OutPeqCount;
        /// <summary>
        /// 输出均衡[通道, 段号]
        /// </summary>
        public ProPeq[,] OutPeqList;
        /// <summary>
        /// 高通
        /// </summary>
        public ProHlpf[] HpfList;
        /// <summary>
        /// 低通
        /// </summary>
        public ProHlpf[] LpfList;
        /// <summary>
        /// 噪声门旁通
        /// </summary>
        public ProBypass[] NgBypassList;
        /// <summary>
        /// 噪声门
        /// </summary>
        public ProRmsDrc[] NoiseGateList;
        /// <summary>
        /// 压缩
        /// </summary>
        public ProRmsDrc[] CompList;
        /// <summary>
        /// 压缩旁通
        /// </summary>
        public ProBypass[] CompBypassList;
        /// <summary>
        /// 限幅
        /// </summary>
        public ProPeakDrc[] ClipList;
        /// <summary>
        /// 限幅旁通
        /// </summary>
        public ProBypass[] ClipBypassList;
        /// <summary>
        /// 混音键
        /// </summary>
        public string[] MixerNameList;
        /// <summary>
        /// 混音
        /// </summary>
        public ProMixer[] MixerList;
        /// <summary>
        /// 输入源键
        /// </summary>
        public string[] InputModeNameList;
        /// <summary>
        /// 输入源
        /// </summary>
        public ProInputMode[] InputModeList;
        /// <summary>
        /// 输入电平表
        /// </summary>
        public ProDspVu[] InVuList;
        /// <summary>
        /// 输出电平表
        /// </summary>
        public ProDspVu[] OutVuList;
        /// <summary>
        /// 正弦波
        /// </summary>
        public ProSineWave DevSineWave;
        /// <summary>
        /// 粉红噪声
        /// </summary>
        public ProPinkNoise DevPinkNoise;
        /// <summary>
        /// 白噪声
        /// </summary>
        public ProWhiteNoise DevWhiteNoise;
        /// <summary>
        /// 路由模式
        /// </summary>
        public ProRouteMode RouteMode;
        /// <summary>
        /// 模块名称
        /// </summary>
        public string[] ModuleList;
        /// <summary>
        /// 输入EQ预置[通道, 预置号, 段号]
        /// </summary>
        public ProPeq[,,] InEqPreset;
        /// <summary>
        /// 输出EQ预置[通道, 预置号, 段号]
        /// </summary>
        public ProPeq[,,] OutEqPreset;
        /// <summary>
        /// 高通预置[通道, 预置号]
        /// </summary>
        public ProHlpf[,] HpfPreset;
        /// <summary>
        /// 低通预置[通道, 预置号]
        /// </summary>
        public ProHlpf[,] LpfPreset;
        /// <summary>
        /// 输入EQ预置名称
        /// </summary>
        public string[,] InEqPresetNames;
        /// <summary>
        /// 输出EQ预置名称
        /// </summary>
        public string[,] OutEqPresetNames;
        /// <summary>
        /// 存档
        /// </summary>
        public DevArchive[] Aarhive;
        /// <summary>
        /// 存档名称
        /// </summary>
        public string[] AarhiveNames;
        /// <summary>
        /// 存档标志
        /// </summary>
        public byte[] PresetFlag;
        /// <summary>
        /// 开机存档
        /// </summary>
        public uint BootPreset;
        /// <summary>
        /// 当前存档
        /// </summary>
        public uint CurrentPreset;
        /// <summary>
        /// 写入的存档号
        /// </summary>
        public byte PresetIndex;
    }
}

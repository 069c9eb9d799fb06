using System.Collections.Generic;

namespace DevOperate
{
    /// <summary>
    /// 设备的全部参数（工程表的mess列）
    /// </summary>
    public class DevMess
    {
        /// <summary>
        /// 在线
        /// </summary>
        public bool Online;
        /// <summary>
        /// 设备基本信息
        /// </summary>
        public BaseMode BaseMode = new BaseMode();
        /// <summary>
        /// 设备信息
        /// </summary>
        public ProDevInf DevInf = new ProDevInf();
        /// <summary>
        /// 输入通道数
        /// </summary>
        public int InputNum;
        /// <summary>
        /// 输出通道数
        /// </summary>
        public int OutputNum;
        /// <summary>
        /// 输入均衡段数
        /// </summary>
        public int InPeqCount;
        /// <summary>
        /// 输出均衡段数
        /// </summary>
        public int OutPeqCount;
        /// <summary>
        /// 输入通道名称（键In0..In7）
        /// </summary>
        public Dictionary<string, string> InputNames = new Dictionary<string, string>();
        /// <summary>
        /// 输出通道名称（键Out0..Out7）
        /// </summary>
        public Dictionary<string, string> OutputNames = new Dictionary<string, string>();
        /// <summary>
        /// 增益
        /// </summary>
        public Dictionary<string, ProGain> GainList = new Dictionary<string, ProGain>();
        /// <summary>
        /// 延时
        /// </summary>
        public Dictionary<string, ProDelay> DelayList = new Dictionary<string, ProDelay>();
        /// <summary>
        /// 参量均衡
        /// </summary>
        public Dictionary<string, ProPeq[]> PeqList = new Dictionary<string, ProPeq[]>();
        /// <summary>
        /// 高通
        /// </summary>
        public Dictionary<string, ProHlpf> HpfList = new Dictionary<string, ProHlpf>();
        /// <summary>
        /// 低通
        /// </summary>
        public Dictionary<string, ProHlpf> LpfList = new Dictionary<string, ProHlpf>();
        /// <summary>
        /// 噪声门
        /// </summary>
        public Dictionary<string, ProRmsDrc> NoiseGateList = new Dictionary<string, ProRmsDrc>();
        /// <summary>
        /// 噪声门旁通
        /// </summary>
        public Dictionary<string, ProBypass> NgBypassList = new Dictionary<string, ProBypass>();
        /// <summary>
        /// 压缩（无压缩的机型为空）
        /// </summary>
        public Dictionary<string, ProRmsDrc> CompList = new Dictionary<string, ProRmsDrc>();
        /// <summary>
        /// 压缩旁通
        /// </summary>
        public Dictionary<string, ProBypass> CompBypassList = new Dictionary<string, ProBypass>();
        /// <summary>
        /// 限幅
        /// </summary>
        public Dictionary<string, ProPeakDrc> ClipList = new Dictionary<string, ProPeakDrc>();
        /// <summary>
        /// 限幅旁通
        /// </summary>
        public Dictionary<string, ProBypass> ClipBypassList = new Dictionary<string, ProBypass>();
        /// <summary>
        /// 混音（键InX-OutY）
        /// </summary>
        public Dictionary<string, ProMixer> MixerList = new Dictionary<string, ProMixer>();
        /// <summary>
        /// 输入源（键In0-In1，无输入源的机型为空）
        /// </summary>
        public Dictionary<string, ProInputMode> InputModeList = new Dictionary<string, ProInputMode>();
        /// <summary>
        /// 电平表
        /// </summary>
        public Dictionary<string, ProDspVu> DspVuList = new Dictionary<string, ProDspVu>();
        /// <summary>
        /// 正弦波
        /// </summary>
        public ProSineWave DevSineWave = new ProSineWave();
        /// <summary>
        /// 粉红噪声
        /// </summary>
        public ProPinkNoise DevPinkNoise = new ProPinkNoise();
        /// <summary>
        /// 白噪声
        /// </summary>
        public ProWhiteNoise DevWhiteNoise = new ProWhiteNoise();
        /// <summary>
        /// 路由模式
        /// </summary>
        public ProRouteMode RouteMode = new ProRouteMode();
        /// <summary>
        /// 设备的模块名称
        /// </summary>
        public List<string> ModuleList = new List<string>();
        /// <summary>
        /// EQ预置[预置号, 段号]
        /// </summary>
        public Dictionary<string, ProPeq[,]> EqPreset = new Dictionary<string, ProPeq[,]>();
        /// <summary>
        /// EQ预置名称
        /// </summary>
        public Dictionary<string, string[]> EqPresetNames = new Dictionary<string, string[]>();
        /// <summary>
        /// 高通预置
        /// </summary>
        public Dictionary<string, ProHlpf[]> HpfPreset = new Dictionary<string, ProHlpf[]>();
        /// <summary>
        /// 低通预置
        /// </summary>
        public Dictionary<string, ProHlpf[]> LpfPreset = new Dictionary<string, ProHlpf[]>();
        /// <summary>
        /// 是否显示相位曲线
        /// </summary>
        public Dictionary<string, bool> ShowPhaseList = new Dictionary<string, bool>();
        /// <summary>
        /// 是否显示均衡点
        /// </summary>
        public Dictionary<string, bool> VisiblePointList = new Dictionary<string, bool>();
        /// <summary>
        /// 存档（空位为null）
        /// </summary>
        public DevArchive[] Aarhive = new DevArchive[32];
        /// <summary>
        /// 存档名称
        /// </summary>
        public string[] ArchiveNames = new string[32];
        /// <summary>
        /// 存档标志：1已使用
        /// </summary>
        public byte[] PresetFlag = new byte[32];
        /// <summary>
        /// 开机存档
        /// </summary>
        public uint BootPreset;
        /// <summary>
        /// 当前存档
        /// </summary>
        public uint CurrentPreset;
        /// <summary>
        /// 写入的存档号（0为当前参数）
        /// </summary>
        public byte PresetIndex;
    }
}

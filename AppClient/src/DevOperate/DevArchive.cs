using System;

namespace DevOperate
{
    /// <summary>
    /// 设备存档
    /// </summary>
    [Serializable]
    public class DevArchive
    {
        /// <summary>
        /// 存档号
        /// </summary>
        public byte PresetIndex;
        /// <summary>
        /// 输入均衡段数
        /// </summary>
        public int InPeqCount;
        /// <summary>
        /// 输入增益
        /// </summary>
        public ProGain[] InGainList;
        /// <summary>
        /// 输出增益
        /// </summary>
        public ProGain[] OutGainList;
        /// <summary>
        /// 输入延时（无输入延时为null）
        /// </summary>
        public ProDelay[] InDelayList;
        /// <summary>
        /// 输出延时
        /// </summary>
        public ProDelay[] OutDelayList;
        /// <summary>
        /// 输入均衡[通道, 段号]
        /// </summary>
        public ProPeq[,] InPeqList;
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
        /// 压缩（无压缩为null）
        /// </summary>
        public ProRmsDrc[] CompList;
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
    }
}

namespace DevOperate
{
    /// <summary>
    /// 音频模块编号（大于等于0x20的功能码按参数写入处理）
    /// </summary>
    public enum AudioModule : ushort
    {
        /// <summary>
        /// 动态处理
        /// </summary>
        DRC = 0x20,
        /// <summary>
        /// 参量均衡
        /// </summary>
        PEQ = 0x21,
        /// <summary>
        /// 高通
        /// </summary>
        HPF = 0x22,
        /// <summary>
        /// 低通
        /// </summary>
        LPF = 0x23,
        /// <summary>
        /// 增益
        /// </summary>
        GAIN = 0x24,
        /// <summary>
        /// 延时
        /// </summary>
        DELAY = 0x25,
        /// <summary>
        /// 噪声门
        /// </summary>
        NG = 0x26,
        /// <summary>
        /// 压缩
        /// </summary>
        COMP = 0x27,
        /// <summary>
        /// 限幅
        /// </summary>
        CLIP = 0x28,
        /// <summary>
        /// 噪声门旁通
        /// </summary>
        NG_BYPASS = 0x29,
        /// <summary>
        /// 压缩旁通
        /// </summary>
        COMP_BYPASS = 0x2A,
        /// <summary>
        /// 限幅旁通
        /// </summary>
        CLIP_BYPASS = 0x2B,
        /// <summary>
        /// 混音
        /// </summary>
        MIXER = 0x2C,
        /// <summary>
        /// 输入源
        /// </summary>
        IN_MODE = 0x2D,
        /// <summary>
        /// 正弦波
        /// </summary>
        SINE_WAVE = 0x2E,
        /// <summary>
        /// 粉红噪声
        /// </summary>
        PINK_NOISE = 0x2F,
        /// <summary>
        /// 白噪声
        /// </summary>
        WHITE_NOISE = 0x30,
        /// <summary>
        /// 路由模式
        /// </summary>
        ROUTE = 0x31,
        /// <summary>
        /// 电平表
        /// </summary>
        VU = 0x32
    }
}

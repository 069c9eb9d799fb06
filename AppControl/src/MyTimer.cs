namespace AppControl
{
    /// <summary>
    /// 带通道等附加信息的定时器，用于延时发送参数
    /// </summary>
    public class MyTimer : System.Timers.Timer
    {
        /// <summary>
        /// 附加数据
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 通道名称
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// EQ序号
        /// </summary>
        public int EqIndex { get; set; }

        /// <summary>
        /// 高低通类型
        /// </summary>
        public string HlpfType { get; set; }
    }
}

namespace AppWin32
{
    /// <summary>
    /// Windows 消息编号
    /// </summary>
    public enum WMessages
    {
        /// <summary>
        /// 按键按下
        /// </summary>
        WM_KEYDOWN = 0x0100,
        /// <summary>
        /// 系统按键按下
        /// </summary>
        WM_SYSKEYDOWN = 0x0104
    }
}

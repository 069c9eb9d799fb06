namespace DevOperate
{
    /// <summary>
    /// 帧功能码
    /// </summary>
    public enum FrameTypes : ushort
    {
        /// <summary>
        /// 广播搜索设备
        /// </summary>
        FrameScan = 1,
        /// <summary>
        /// 应答（带错误码）
        /// </summary>
        FrameAck = 2,
        /// <summary>
        /// 设置设备地址
        /// </summary>
        FrameAddr = 3,
        /// <summary>
        /// 读取参数
        /// </summary>
        FrameRead = 4,
        /// <summary>
        /// 写入参数
        /// </summary>
        FrameProg = 5,
        /// <summary>
        /// 写入参数到正在恢复的存档
        /// </summary>
        FramePresetProg = 6,
        /// <summary>
        /// 设置开机存档
        /// </summary>
        FrameBoot = 7,
        /// <summary>
        /// 存档信息
        /// </summary>
        FrameInfo = 8,
        /// <summary>
        /// 保存当前参数为存档N（带名称）
        /// </summary>
        FrameReq = 9,
        /// <summary>
        /// 调用存档N
        /// </summary>
        FrameLoad = 10,
        /// <summary>
        /// 存档上传开始/结束（SaveFlag 1 开始，2 结束）
        /// </summary>
        FrameCopy = 15,
        /// <summary>
        /// 读取存档N的名称
        /// </summary>
        FrameName = 17,
        /// <summary>
        /// 按位删除存档
        /// </summary>
        FrameDel = 18
    }
}

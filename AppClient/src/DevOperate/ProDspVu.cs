using System;

namespace DevOperate
{
    /// <summary>
    /// 电平表
    /// </summary>
    [Serializable]
    public class ProDspVu : ProBase
    {
    }
}

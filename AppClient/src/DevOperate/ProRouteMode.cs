using System;

namespace DevOperate
{
    /// <summary>
    /// 路由模式参数
    /// </summary>
    [Serializable]
    public class ProRouteMode : ProBase
    {
        /// <summary>
        /// 路由模式
        /// </summary>
        public RouteMode DevRoute = new RouteMode();
    }

    /// <summary>
    /// 路由模式
    /// </summary>
    [Serializable]
    public class RouteMode : ICloneable
    {
        /// <summary>
        /// 模式
        /// </summary>
        public byte Mode;

        /// <summary>
        /// 复制
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

namespace AppHelper
{
    /// <summary>
    /// 数据库连接类型
    /// </summary>
    public enum DataBaseUseType
    {
        /// <summary>
        /// OLE DB（Access数据库）
        /// </summary>
        Ole
    }
}

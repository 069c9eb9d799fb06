namespace AppHelper
{
    /// <summary>
    /// 数据库连接字符串
    /// </summary>
    public static class DbOpt
    {
        /// <summary>
        /// 按数据库类型生成连接字符串
        /// </summary>
        /// <param name="server">服务器（Access不用）</param>
        /// <param name="database">数据库文件</param>
        /// <param name="user">用户名（Access不用）</param>
        /// <param name="password">数据库密码</param>
        /// <param name="type">数据库类型</param>
        /// <returns>连接字符串</returns>
        public static string GetDBTypeString(string server, string database, string user, string password, DataBaseUseType type)
        {
            switch (type)
            {
                case DataBaseUseType.Ole:
                    return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database + ";Jet OLEDB:Database Password=" + password + ";";
                default:
                    return "";
            }
        }
    }
}

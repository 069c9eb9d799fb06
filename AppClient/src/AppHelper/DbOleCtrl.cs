/*
 * Runs SQL against one OLE DB connection string. ExecSql fills a new DataTable from a query.
 * NoExecSqlList runs a batch of statements, each optionally carrying positional values after
 * ParamSplit, inside one transaction. Both methods log failures through LogHelper and report them
 * by return value (null or false) instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace AppHelper
{
    /// <summary>
    /// OLE DB数据库操作
    /// </summary>
    public class DbOleCtrl
    {
        /// <summary>
        /// 语句与参数值的分隔符：一条语句写成 "sql\0值1\0值2"，值按顺序对应sql中的?
        /// </summary>
        public const char ParamSplit = '\0';

        private string _connString = "";

        /// <summary>
        /// 按连接字符串建立数据库操作
        /// </summary>
        /// <param name="connString">连接字符串</param>
        public DbOleCtrl(string connString)
        {
            _connString = connString;
        }

        /// <summary>
        /// 执行查询，返回结果表；失败返回null
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="isSelect">是否加选择列SelectBox（"T"/"F"，默认"F"），供表格勾选用，不写回数据库</param>
        /// <returns>结果表</returns>
        public DataTable ExecSql(string sql, bool isSelect)
        {
            // SelectBox is added before Fill so it is already in the table's schema, and through
            // its default it holds "F" in every row that Fill adds.
            DataTable dt = new DataTable();
            if (isSelect)
            {
                DataColumn dc = dt.Columns.Add("SelectBox", typeof(string));
                dc.DefaultValue = "F";
                // Hidden marks the column as not in the database, so CCommon.AutoSql leaves it out.
                dc.ColumnMapping = MappingType.Hidden;
            }
            try
            {
                // The adapter opens and closes the connection itself.
                OleDbDataAdapter da = new OleDbDataAdapter(sql, new OleDbConnection(_connString));
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(sql, ex);
                return null;
            }
        }

        /// <summary>
        /// 在一个事务中执行多条语句（每条可带参数，见ParamSplit），全部成功才提交
        /// </summary>
        /// <param name="sqls">语句列表</param>
        /// <returns>是否提交</returns>
        public bool NoExecSqlList(List<string> sqls)
        {
            OleDbConnection conn = new OleDbConnection(_connString);
            OleDbTransaction tran = null;
            try
            {
                conn.Open();
                tran = conn.BeginTransaction();
                foreach (string s in sqls)
                {
                    // For example "update T set a=? where id=?\0x\05" splits into the statement
                    // and the values "x" and "5", which are bound in that order. OLE DB matches ?
                    // placeholders by position, so the "?" name is never used, and every value is
                    // passed as a string.
                    string[] parts = s.Split(ParamSplit);
                    OleDbCommand cmd = new OleDbCommand(parts[0], conn, tran);
                    for (int i = 1; i < parts.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("?", parts[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(_connString, ex);
                // tran is still null when Open or BeginTransaction failed, so there is nothing to
                // roll back. An empty list commits an empty transaction and returns true.
                if (tran != null)
                    tran.Rollback();
                return false;
            }
            finally
            {
                conn.Close();
            }
        }
    }
}

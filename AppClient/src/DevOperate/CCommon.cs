/*
 * Shared helpers for the client: saving settings and EQ presets as BinaryFormatter files, loading
 * XML into DataTables, computing the next number in a column, and creating device keys and
 * addresses. They also turn pending DataTable edits into parameterized SQL for
 * DbOleCtrl.NoExecSqlList and parse text arrays into numbers. The save methods log their errors
 * and return false, while the read and parse methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppHelper;

namespace DevOperate
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class CCommon
    {
        /// <summary>
        /// 随机数
        /// </summary>
        private static Random _random = new Random();

        /// <summary>
        /// 保存系统设置到程序目录的SystemSet.dat
        /// </summary>
        public static bool SaveSystemSet()
        {
            try
            {
                // On failure, the connection string in CSysMess.DBConnecting is logged as the
                // context text, not the file path.
                byte[] bts = ObjHelper.SerializeObject(CSysMess.SystemSet);
                File.WriteAllBytes(Application.StartupPath + @"\SystemSet.dat", bts);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                return false;
            }
        }

        /// <summary>
        /// XML字符串转成数据表（取第一个表）
        /// </summary>
        public static DataTable XmlStrToDt(string xml)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(xml));
            // An XML document with no table leaves Tables empty, and indexing it then throws.
            return ds.Tables[0];
        }

        /// <summary>
        /// 取得列的下一个编号：满足条件的行的最大值（至少为start）加1
        /// </summary>
        /// <param name="filter">行条件，空为全部</param>
        /// <param name="start">起始值</param>
        /// <param name="column">列名</param>
        /// <param name="dt">数据表</param>
        public static int AutoId(string filter, int start, string column, DataTable dt)
        {
            object max = dt.Compute("max(" + column + ")", filter);
            // Compute returns DBNull when no row matches, so the result is start + 1. For example,
            // values 3 and 7 with start 0 give 8, and start 10 with a max of 7 gives 11.
            return Math.Max(start, max == DBNull.Value ? start : Convert.ToInt32(max)) + 1;
        }

        /// <summary>
        /// 生成新的设备键
        /// </summary>
        public static string BuiltNewKey()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// 随机设备地址（1..65534）
        /// </summary>
        public static int GetRandomNum()
        {
            // The upper bound of Next is exclusive, so the address is never 0 and never
            // DataFrame.BroadcastAddr (0xFFFF).
            return _random.Next(1, 0xFFFF);
        }

        /// <summary>
        /// 读取EQ预置文件
        /// </summary>
        public static DevEqPreset ReadEqPreset(string path)
        {
            // The as cast yields null when the file holds another type. Read and format errors are
            // not caught here.
            return ObjHelper.DeserializeObject(File.ReadAllBytes(path)) as DevEqPreset;
        }

        /// <summary>
        /// 保存EQ预置文件
        /// </summary>
        public static bool SaveEqPreset(DevEqPreset preset, string path)
        {
            try
            {
                File.WriteAllBytes(path, ObjHelper.SerializeObject(preset));
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
                return false;
            }
        }

        /// <summary>
        /// 按数据表未提交的修改生成INSERT/UPDATE/DELETE语句，值作参数附在语句后（见DbOleCtrl.ParamSplit）
        /// </summary>
        /// <param name="table">数据库表名</param>
        /// <param name="dt">数据表</param>
        /// <param name="keyColumns">主键列，逗号分隔</param>
        /// <returns>语句列表，交给DbOleCtrl.NoExecSqlList</returns>
        public static List<string> AutoSql(string table, DataTable dt, string keyColumns)
        {
            List<string> sqls = new List<string>();
            // GetChanges returns a copy holding only the added, modified and deleted rows, and dt
            // keeps its own row states afterwards.
            DataTable changes = dt.GetChanges();
            if (changes == null)
                return sqls;
            // Hidden columns (the grid's SelectBox) are not in the database.
            string[] cols = dt.Columns.Cast<DataColumn>().Where(c => c.ColumnMapping != MappingType.Hidden).Select(c => c.ColumnName).ToArray();
            string[] keys = keyColumns.Split(',');
            foreach (DataRow dr in changes.Rows)
            {
                // Each value becomes a ? and is appended to values in the order of the ?s; DBNull is
                // written as NULL.
                string values = "";
                // Example: for a modified row with cols Id and Name, key Id, original Id 5, new Id
                // 6 and Name "a", the result is "update T set Id=?,Name=? where Id=?" followed by
                // \0 6 \0 a \0 5, because the set values are added before the where values.
                Func<object, string> param = v =>
                {
                    if (v == DBNull.Value)
                        return "NULL";
                    // The invariant culture keeps numbers and dates independent of the machine's
                    // locale, so for example 1.5 stays "1.5".
                    values += DbOleCtrl.ParamSplit + Convert.ToString(v, CultureInfo.InvariantCulture);
                    return "?";
                };
                string sql;
                if (dr.RowState == DataRowState.Added)
                {
                    sql = "insert into " + table + " (" + string.Join(",", cols) + ") values (" + string.Join(",", cols.Select(c => param(dr[c]))) + ")";
                }
                else
                {
                    // Deleted rows have no current values, so the delete branch reads only the
                    // original key values.
                    sql = dr.RowState == DataRowState.Modified
                        ? "update " + table + " set " + string.Join(",", cols.Select(c => c + "=" + param(dr[c])))
                        : "delete from " + table;
                    // Rows are found by their keys as loaded, so a changed key still finds its row.
                    sql += " where " + string.Join(" and ", keys.Select(k =>
                    {
                        object v = dr[k, DataRowVersion.Original];
                        return v == DBNull.Value ? k + " is null" : k + "=" + param(v);
                    }));
                }
                sqls.Add(sql + values);
            }
            return sqls;
        }

        /// <summary>
        /// 字符串数组转字节数组
        /// </summary>
        /// <param name="arr">字符串数组</param>
        /// <param name="isHex">是否按十六进制解析</param>
        public static byte[] ArrStringToArrByte(string[] arr, bool isHex)
        {
            // For example, {"1A", " ff"} with isHex gives 0x1A and 0xFF. A decimal "300" does not
            // fit in a byte and throws OverflowException.
            return arr.Select(s => Convert.ToByte(s.Trim(), isHex ? 16 : 10)).ToArray();
        }

        /// <summary>
        /// 字符串数组转无符号整数数组
        /// </summary>
        public static uint[] ToUInt32Array(string[] arr)
        {
            return arr.Select(s => uint.Parse(s.Trim(), CultureInfo.InvariantCulture)).ToArray();
        }
    }
}

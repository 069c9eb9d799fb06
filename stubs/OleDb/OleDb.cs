// Stand-in for System.Data.OleDb with Access's Jet engine, which does not exist off Windows.
// Only the members that AppHelper.DbOleCtrl and AppCommon.LoadDataFromExcel call, handed on to
// SQLite through Mono's Mono.Data.Sqlite. The Jet connection string's Data Source names the
// SQLite file (data\data.mdb, made from AppClient/data/SysLang.sql at build time).
// AppClient.csproj compiles this file only when the build is not on Windows.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// 数据库连接（SQLite文件）
    /// </summary>
    public class OleDbConnection
    {
        internal SqliteConnection Conn;

        /// <summary>
        /// 按OLE DB连接字符串打开其Data Source指定的文件；文件不存在时Open失败，与Jet相同
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = b["Data Source"].ToString().Replace('\\', Path.DirectorySeparatorChar);
            Conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, FailIfMissing = true }.ToString());
        }

        /// <summary>
        /// 打开连接
        /// </summary>
        public void Open()
        {
            Conn.Open();
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            Conn.Close();
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction { Tran = Conn.BeginTransaction() };
        }
    }

    /// <summary>
    /// 事务
    /// </summary>
    public class OleDbTransaction
    {
        internal SqliteTransaction Tran;

        /// <summary>
        /// 提交
        /// </summary>
        public void Commit()
        {
            Tran.Commit();
        }

        /// <summary>
        /// 回滚
        /// </summary>
        public void Rollback()
        {
            Tran.Rollback();
        }
    }

    /// <summary>
    /// 命令
    /// </summary>
    public class OleDbCommand
    {
        private SqliteCommand _cmd;

        /// <summary>
        /// 在事务中执行的命令
        /// </summary>
        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        {
            _cmd = new SqliteCommand(cmdText, connection.Conn, transaction.Tran);
            Parameters = new OleDbParameterCollection { Cmd = _cmd };
        }

        /// <summary>
        /// 参数，按顺序对应语句中的?
        /// </summary>
        public OleDbParameterCollection Parameters { get; private set; }

        /// <summary>
        /// 执行，返回影响的行数
        /// </summary>
        public int ExecuteNonQuery()
        {
            return _cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// 命令参数
    /// </summary>
    public class OleDbParameterCollection
    {
        internal SqliteCommand Cmd;

        /// <summary>
        /// 加一个参数。OLE DB的参数按位置对应?，名称不用
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Cmd.Parameters.Add(new SqliteParameter { Value = value });
        }
    }

    /// <summary>
    /// 查询填充
    /// </summary>
    public class OleDbDataAdapter
    {
        private SqliteDataAdapter _da;

        /// <summary>
        /// 按查询语句和连接建立
        /// </summary>
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            _da = new SqliteDataAdapter(selectCommandText, selectConnection.Conn);
        }

        /// <summary>
        /// 把查询结果填入表
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            return _da.Fill(dataTable);
        }

        /// <summary>
        /// 把查询结果填入数据集中的指定表
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            return _da.Fill(dataSet, srcTable);
        }
    }
}

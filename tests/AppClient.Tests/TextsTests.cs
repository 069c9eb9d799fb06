using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using AppHelper;
using Xunit;

namespace AppClient.Tests
{
    public class TextsTests
    {
        /// <summary>
        /// 程序旁的data\data.mdb（由SysLang.sql生成）的连接，与Program.cs相同的写法
        /// </summary>
        private static DbOleCtrl Db(string file)
        {
            return new DbOleCtrl(DbOpt.GetDBTypeString("", file, "", "", DataBaseUseType.Ole));
        }

        /// <summary>
        /// 可写的数据库副本
        /// </summary>
        private static DbOleCtrl CopyDb()
        {
            string file = Path.GetTempFileName();
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + "\\data\\data.mdb", file, true);
            return Db(file);
        }

        private const string StartSql = "select * from SysLang where langid='L003' order by cname";

        [Fact]
        public void StartQueryReturnsEnglishTexts()
        {
            DataTable dt = Db(AppDomain.CurrentDomain.BaseDirectory + "\\data\\data.mdb").ExecSql(StartSql, true);

            Assert.Equal("Please wait", dt.Select("frm='Control' and cname='C0057' and texttype=2")[0]["ctext"]);
            Assert.Equal("Tips", dt.Select("frm='FrmMessBox' and cname='T0001'")[0]["ctext"]);
            Assert.Equal(0, dt.Select("SelectBox<>'F'").Length);
        }

        [Fact]
        public void FailedStatementRollsBackTheList()
        {
            DbOleCtrl db = CopyDb();
            List<string> sqls = new List<string>
            {
                "update SysLang set ctext=? where cname='C0057'" + DbOleCtrl.ParamSplit + "changed",
                "insert into NoSuchTable values (1)"
            };

            Assert.False(db.NoExecSqlList(sqls));
            Assert.Equal("Please wait", db.ExecSql(StartSql, true).Select("cname='C0057'")[0]["ctext"]);
        }
    }
}

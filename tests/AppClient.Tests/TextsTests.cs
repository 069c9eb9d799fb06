using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using AppHelper;
using DevOperate;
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

        /// <summary>
        /// 像FrmLanguageSetb那样加一行
        /// </summary>
        private static DataRow AddRow(DataTable dt, string cname, string ctext)
        {
            DataRow dr = dt.NewRow();
            dr["frm"] = "FrmMessBox";
            dr["ctype"] = "MessageBox";
            dr["texttype"] = 2;
            dr["langid"] = "L003";
            dr["cname"] = cname;
            dr["ctext"] = ctext;
            dt.Rows.Add(dr);
            return dr;
        }

        private static bool Save(DbOleCtrl db, DataTable dt)
        {
            return db.NoExecSqlList(CCommon.AutoSql("SysLang", dt, "langid,frm,cname"));
        }

        [Fact]
        public void ChangedAddedAndDeletedRowsSaveAndReadBack()
        {
            DbOleCtrl db = CopyDb();
            DataTable dt = db.ExecSql(StartSql, true);
            dt.Select("cname='C0057'")[0]["ctext"] = "Wait";
            dt.Select("cname='M0004'")[0].Delete();
            AddRow(dt, "M0099", "New text");
            dt.Select("cname='C0011'")[0]["SelectBox"] = "T";

            Assert.True(Save(db, dt));

            DataTable back = db.ExecSql(StartSql, true);
            Assert.Equal("Wait", back.Select("cname='C0057'")[0]["ctext"]);
            Assert.Empty(back.Select("cname='M0004'"));
            Assert.Equal("New text", back.Select("cname='M0099'")[0]["ctext"]);
        }

        [Fact]
        public void ValuesWithQuotesAreStoredAsTyped()
        {
            DbOleCtrl db = CopyDb();
            DataTable dt = db.ExecSql(StartSql, true);
            DataRow dr = AddRow(dt, "it's", "Don't");
            Assert.True(Save(db, dt));
            dt.AcceptChanges();
            dr["ctext"] = "O'Neil";

            Assert.True(Save(db, dt));
            Assert.Equal("O'Neil", db.ExecSql(StartSql, true).Select("cname='it''s'")[0]["ctext"]);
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

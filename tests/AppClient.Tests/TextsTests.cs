/*
 * Checks that a statement list which fails midway returns false and undoes the earlier statements,
 * using a temporary copy of the program's database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AppHelper;
using Xunit;

namespace AppClient.Tests
{
    public class TextsTests
    {
        [Fact]
        public void FailedStatementRollsBackTheList()
        {
            // A writable copy of data\data.mdb beside the program (made from SysLang.sql), opened as Program.cs does.
            string file = Path.GetTempFileName();
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + "\\data\\data.mdb", file, true);
            DbOleCtrl db = new DbOleCtrl(DbOpt.GetDBTypeString("", file, "", "", DataBaseUseType.Ole));
            // The first statement succeeds with its ParamSplit-separated parameter, and the second
            // fails on a missing table.
            List<string> sqls = new List<string>
            {
                "update SysLang set ctext=? where cname='C0057'" + DbOleCtrl.ParamSplit + "changed",
                "insert into NoSuchTable values (1)"
            };

            Assert.False(db.NoExecSqlList(sqls));
            // The unchanged English text shows the update was rolled back.
            Assert.Equal("Please wait", db.ExecSql("select * from SysLang where langid='L003' order by cname", true).Select("cname='C0057'")[0]["ctext"]);
            File.Delete(file);
        }
    }
}

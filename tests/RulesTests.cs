/*
 * Checks, without any database, how each dialect writes INSERT literals and maps column types,
 * with in-memory DataTable readers standing in for a query's results. Each dialect is picked
 * through the same factory that the exports use, so the MySQL and Oracle rules are compared on
 * identical input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using QUADETRA.DataOutIn.Driver;
using QUADETRA.DataOutIn.SqlCommand;
using QUADETRA.DataOutIn.SqlScript;
using Xunit;

namespace QUADETRA.DataOutIn.Tests
{
    public class RulesTests
    {
        [Fact]
        public void InsertLiteralsFollowEachDialect()
        {
            DataTable table = new DataTable();
            foreach (Type type in new[] { typeof(int), typeof(string), typeof(DateTime), typeof(decimal), typeof(bool), typeof(byte[]), typeof(string) })
                table.Columns.Add("c" + table.Columns.Count, type);
            table.Rows.Add(1, "it's a \\ b", new DateTime(2021, 12, 31, 23, 59, 58), 1234.5m, true, new byte[] { 0xAB, 0x01 }, DBNull.Value);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a decimal comma, so the expected 1234.5 shows that numbers
            // are written without regard to the thread's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // MySQL backquotes names, doubles both the apostrophe and the backslash, writes
                // true as 1, bytes as an X'' literal and a null as NULL.
                Assert.Equal("INSERT INTO `t` (`c0`, `c1`, `c2`, `c3`, `c4`, `c5`, `c6`) VALUES (1, 'it''s a \\\\ b',"
                    + " '2021-12-31 23:59:58', 1234.5, 1, X'AB01', NULL);" + Environment.NewLine,
                    CommandFactory.CreateCommand(LoginDbType.MySqlData).GetInsertValueSql(table.CreateDataReader(), "t"));
                // Oracle leaves the names bare and doubles only the apostrophe, and it wraps dates
                // in TO_DATE and bytes in HEXTORAW.
                Assert.Equal("INSERT INTO t (c0, c1, c2, c3, c4, c5, c6) VALUES (1, 'it''s a \\ b',"
                    + " TO_DATE('2021-12-31 23:59:58','YYYY-MM-DD HH24:MI:SS'), 1234.5, 1, HEXTORAW('AB01'), NULL);" + Environment.NewLine,
                    CommandFactory.CreateCommand(LoginDbType.OracleClient).GetInsertValueSql(table.CreateDataReader(), "t"));
            }
            finally
            {
                // Restored in finally, so a failed assert does not leave the thread with a German
                // culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ColumnTypesMapToEachDialect()
        {
            DataTable table = new DataTable();
            foreach (Type type in new[] { typeof(int), typeof(long), typeof(bool), typeof(double), typeof(decimal), typeof(DateTime), typeof(string), typeof(string), typeof(byte[]) })
                table.Columns.Add("c" + table.Columns.Count, type);
            // The one non-null column is the only one that gets NOT NULL.
            table.Columns[0].AllowDBNull = false;
            // Column 6 has a length and maps to VARCHAR(20) or VARCHAR2(20); column 7 keeps the
            // default length of -1 and maps to LONGTEXT or CLOB.
            table.Columns[6].MaxLength = 20;
            string[] mysql = { "INT NOT NULL", "BIGINT", "TINYINT(1)", "DOUBLE", "DECIMAL", "DATETIME", "VARCHAR(20)", "LONGTEXT", "LONGBLOB" };
            string[] oracle = { "NUMBER(10) NOT NULL", "NUMBER(20)", "NUMBER(1)", "BINARY_DOUBLE", "NUMBER", "DATE", "VARCHAR2(20)", "CLOB", "BLOB" };
            foreach (LoginDbType dbType in new[] { LoginDbType.MySqlData, LoginDbType.OracleClient })
            {
                IBuiderSqlScript builder = BuiderSqlScriptFactory.CreateBuiderSqlScript(dbType);
                List<ColumnInfo> cols = builder.GetColumnInfos(table.CreateDataReader().GetSchemaTable());
                string[] lines = builder.CreateScriptSql(cols, "db", "t", "t").Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                for (int i = 0; i < cols.Count; i++)
                    Assert.EndsWith(" " + (dbType == LoginDbType.MySqlData ? mysql : oracle)[i] + (i < cols.Count - 1 ? "," : ""), lines[i + 1]);
            }
        }
    }
}

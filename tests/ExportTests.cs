/*
 * Exports between a MySQL login and an Oracle-mode login by driving the main form through Ui, then
 * checks the saved script's text and, for MySQL targets, replays it into a fresh database and
 * compares rows with the source. xUnit builds a new instance for each test, so the constructor
 * resets the folder, reads both logins and rebuilds the fixture tables every time. Export chains
 * Excute, the Save answer and a check of the script's header. Load changes the shared mysql
 * login's database, so any later Rows call reads the loaded copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using QUADETRA.DataOutIn.Driver;
using Xunit;

namespace QUADETRA.DataOutIn.Tests
{
    /// <summary>
    /// Each pair is exported by pressing 执行 with both logins probed, and the save dialog's Save,
    /// into a folder of the test's own; the MySQL target's scripts are loaded back.
    /// </summary>
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// One folder that stays: Mono's dialog opens in the folder it last used, and where that
        /// is gone it shows a message box on opening.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DataOutIn.Tests");
        /// <summary>
        /// Kept so Dispose can restore the working directory that the constructor changes.
        /// </summary>
        private readonly string cwd = Environment.CurrentDirectory;
        private readonly LoginInfo mysql;
        private readonly LoginInfo oracle;

        public ExportTests()
        {
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(folder))
                File.Delete(file);
            // Export reads the saved script by its bare file name, which resolves against this
            // folder.
            Environment.CurrentDirectory = folder;
            using (FormMain form = Ui.Start())
            {
                // Only the source side is switched, so pnlFrom holds the MySQL login and pnlTo
                // keeps the default Oracle login; the form is disposed, but the two login objects
                // are kept for the tests.
                Ui.Click(form, "radioBtnMySqlDataFrom");
                mysql = Ui.Login(form, "pnlFrom");
                oracle = Ui.Login(form, "pnlTo");
            }
            Fixture(mysql, "emp_t", "CREATE TABLE emp_t (id INT NOT NULL PRIMARY KEY, name VARCHAR(50) COMMENT '名称',"
                + " hired DATETIME, salary DECIMAL(10,2)) COMMENT='员工'");
            // The reserved word needs backquotes, so this table checks that exported names are
            // quoted when the script is loaded back.
            Fixture(mysql, "`order`", "CREATE TABLE `order` (id INT NOT NULL PRIMARY KEY, name VARCHAR(50), hired DATETIME, salary DECIMAL(10,2))");
            // The Oracle-mode server takes MySQL-style parameters here, since the statements reach
            // it through MySql.Data.
            Fixture(oracle, "EMP_T", "CREATE TABLE EMP_T (ID NUMBER(10) NOT NULL PRIMARY KEY, NAME VARCHAR2(50) COMMENT '名称',"
                + " HIRED DATE, SALARY NUMBER(10,2)) COMMENT='员工'");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = cwd;
        }

        /// <summary>
        /// Each table gets the same two rows: row 1 has an apostrophe and a backslash in its name,
        /// a fixed timestamp and a decimal, so every literal rule is exercised; row 2 has only its
        /// id, and the rest are nulls.
        /// </summary>
        private static void Fixture(LoginInfo info, string table, string create)
        {
            DbBase db = new DbBase();
            string insert = "INSERT INTO " + table + " VALUES (@id, @name, @hired, @salary)";
            db.ExcuteSql("DROP TABLE IF EXISTS " + table, info);
            db.ExcuteSql(create, info);
            db.ExcuteSql(insert, new IDataParameter[] { new MySqlParameter("@id", 1), new MySqlParameter("@name", "O'Brien \\x"),
                new MySqlParameter("@hired", new DateTime(2020, 1, 2, 3, 4, 5)), new MySqlParameter("@salary", 1234.5m) }, info);
            db.ExcuteSql(insert, new IDataParameter[] { new MySqlParameter("@id", 2), new MySqlParameter("@name", DBNull.Value),
                new MySqlParameter("@hired", DBNull.Value), new MySqlParameter("@salary", DBNull.Value) }, info);
        }

        /// <summary>
        /// Rows are ordered by the first column and joined with "|", so two tables compare as lists
        /// of strings; a null column appears as an empty field because DBNull prints as empty.
        /// </summary>
        private static List<string> Rows(LoginInfo info, string table)
        {
            List<string> rows = new List<string>();
            using (IDataReader rd = new DbBase().GetReader("SELECT * FROM " + table + " ORDER BY 1", info))
            {
                object[] values = new object[rd.FieldCount];
                while (rd.Read())
                {
                    rd.GetValues(values);
                    rows.Add(string.Join("|", values));
                }
            }
            return rows;
        }

        /// <summary>
        /// Threads_connected counts every client connection on the server, and the second column
        /// holds that count; comparing it before and after an export shows whether the export left
        /// connections open.
        /// </summary>
        private int Connections()
        {
            using (IDataReader rd = new DbBase().GetReader("SHOW STATUS LIKE 'Threads_connected'", mysql))
            {
                rd.Read();
                return Convert.ToInt32(rd[1]);
            }
        }

        /// <summary>Presses 执行 after probing both logins; answer handles the save dialog.</summary>
        private static void Excute(string from, string to, Action<Form> answer)
        {
            using (FormMain form = Ui.Start())
            {
                Ui.Click(form, "radioBtn" + from + "From");
                Ui.Click(form, "radioBtn" + to + "To");
                // Both sides are probed first, because 执行 refuses a side whose login is not yet
                // confirmed.
                Ui.Click(Ui.Find<Panel>(form, "pnlFrom"), "btnLogin");
                Ui.Click(Ui.Find<Panel>(form, "pnlTo"), "btnLogin");
                // WithDialog returns false if no dialog opened, so this assert fails when the
                // export never asks where to save.
                Assert.True(Ui.WithDialog(() => Ui.Click(form, "btnExcute"), answer));
            }
        }

        /// <summary>
        /// The dialog may open in a folder that the user last saved to, so the test's folder goes
        /// before the default name, as a user would type it; then Save.
        /// </summary>
        private void Save(Control dialog)
        {
            // The file name box sits among nested controls, so the walk recurses through every
            // child.
            foreach (Control control in dialog.Controls)
            {
                if (control is ComboBox && control.Text.EndsWith(".sql"))
                    control.Text = Path.Combine(folder, control.Text);
                Save(control);
            }
            // Only the dialog itself is a Form, so Save is pressed once, after the name has been
            // rewritten.
            if (dialog is Form)
                ((Form)dialog).AcceptButton.PerformClick();
        }

        private string Export(string from, string to)
        {
            Excute(from, to, Save);
            // These are the default names that the save dialog offers for a MySQL target and for
            // an Oracle target.
            string script = File.ReadAllText(to == "MySqlData" ? "spzlzd.sql" : "orcl.sql");
            Assert.StartsWith("/*", script);
            // After the header comment and a blank line, the script starts with the target
            // dialect's statement that switches foreign key checks off or defers them.
            Assert.Contains("*/" + Environment.NewLine + Environment.NewLine
                + (to == "MySqlData" ? "SET FOREIGN_KEY_CHECKS=0;" : "ALTER SESSION SET CONSTRAINTS = DEFERRED;"), script);
            return script;
        }

        /// <summary>Loads a MySQL script into an empty database and reads the table back.</summary>
        private List<string> Load(string script, string table)
        {
            DbBase db = new DbBase();
            // The script runs into an empty database, so a table that it fails to create makes
            // Rows throw.
            db.ExcuteSql("DROP DATABASE IF EXISTS loaded; CREATE DATABASE loaded", mysql);
            mysql.DataBase = "loaded";
            // The whole script is sent as one batch of statements.
            db.ExcuteSql(script, mysql);
            return Rows(mysql, table);
        }

        [Fact]
        public void MySqlToMySqlReusesTheTablesAndGivesBackTheirRows()
        {
            // Both tables are read before the export, while the login still points at the source
            // database.
            List<string> rows = Rows(mysql, "emp_t");
            List<string> orders = Rows(mysql, "`order`");
            string script = Export("MySqlData", "MySqlData");
            Assert.Contains("CREATE TABLE `emp_t`", script);
            Assert.Equal(rows, Load(script, "emp_t"));
            // Load left the login on the loaded database.
            Assert.Equal(orders, Rows(mysql, "`order`"));
        }

        [Fact]
        public void OracleToMySqlRebuildsTheTableAndGivesBackItsRows()
        {
            List<string> rows = Rows(oracle, "EMP_T");
            string script = Export("OracleClient", "MySqlData");
            // The expected mapping: NUMBER(10) becomes DECIMAL(10,0), VARCHAR2 becomes VARCHAR and
            // DATE becomes DATETIME, and the key and both comments carry over.
            Assert.Contains(string.Join(Environment.NewLine, "CREATE TABLE `EMP_T` (", "  `ID` DECIMAL(10,0) NOT NULL,",
                "  `NAME` VARCHAR(50) COMMENT '名称',", "  `HIRED` DATETIME,", "  `SALARY` DECIMAL(10,2),", "  PRIMARY KEY (`ID`)",
                ") COMMENT='员工';"), script);
            // This makes sure the fixture rows exist, so the equality below cannot pass on two
            // empty tables.
            Assert.Equal(2, rows.Count);
            Assert.Equal(rows, Load(script, "EMP_T"));
        }

        [Fact]
        public void MySqlToOracleRebuildsTheTableInOraclesDialect()
        {
            string script = Export("MySqlData", "OracleClient");
            // Oracle gets NUMBER and DATE types, separate COMMENT ON statements and TO_DATE
            // literals; the apostrophe is doubled, but the backslash stays single, and the salary
            // keeps its two-digit scale (1234.50).
            Assert.Contains(string.Join(Environment.NewLine, "CREATE TABLE emp_t (", "  id NUMBER(10) NOT NULL,", "  name VARCHAR2(50),",
                "  hired DATE,", "  salary NUMBER(10,2),", "  PRIMARY KEY (id)", ");", "COMMENT ON TABLE emp_t IS '员工';",
                "COMMENT ON COLUMN emp_t.name IS '名称';",
                "INSERT INTO emp_t (id, name, hired, salary) VALUES (1, 'O''Brien \\x', TO_DATE('2020-01-02 03:04:05','YYYY-MM-DD HH24:MI:SS'), 1234.50);",
                "INSERT INTO emp_t (id, name, hired, salary) VALUES (2, NULL, NULL, NULL);"), script);
        }

        [Fact]
        public void OracleToOracleReusesTheTablesDdl()
        {
            string script = Export("OracleClient", "OracleClient");
            // The DDL that the source reports is reused as-is, with quoted names on one line,
            // while the INSERT statements use bare names.
            Assert.Contains(string.Join(Environment.NewLine,
                "CREATE TABLE \"EMP_T\" (\"ID\" NUMBER(10,0) NOT NULL, \"NAME\" VARCHAR2(50), \"HIRED\" DATE, \"SALARY\" NUMBER(10,2), PRIMARY KEY (\"ID\"));",
                "INSERT INTO EMP_T (ID, NAME, HIRED, SALARY) VALUES (1, 'O''Brien \\x', TO_DATE('2020-01-02 03:04:05','YYYY-MM-DD HH24:MI:SS'), 1234.50);"),
                script);
        }

        [Fact]
        public void SaveReportsSuccessOnConnectionsItClosesWhileCancelAndAnUnreadableSourceWriteNothing()
        {
            // A host name of its own gives these logins a connection pool of their own.
            mysql.Host = "localhost";
            int connections = Connections();
            bool saved = false;
            // OutDataToDb is called without the form, and its save dialog gets the same Save
            // answer.
            Assert.True(Ui.WithDialog(() => saved = new DbBase().OutDataToDb(mysql, oracle), Save));
            Assert.True(saved);
            Assert.Equal(connections, Connections());
            // Removed so that the final check on the empty folder covers only the steps below.
            File.Delete("orcl.sql");

            // Cancelling the dialog must leave no file behind.
            Excute("MySqlData", "OracleClient", dialog => dialog.CancelButton.PerformClick());
            mysql.PassWord = "wrong";
            // The export must throw on the bad password before any dialog opens, so WithDialog
            // returns false; ThrowsAny catches the exception inside the action, so WithDialog
            // returns normally.
            Assert.False(Ui.WithDialog(() => Assert.ThrowsAny<Exception>(() => new DbBase().OutDataToDb(mysql, oracle)), Save));
            Assert.Empty(Directory.GetFiles(folder));
        }
    }
}

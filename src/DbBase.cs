/*
 * Builds a SQL export script from a source database for a chosen target database type, and checks
 * logins. Queries go through GetCommand, which creates a connection from a LoginInfo, stores it in
 * the shared conn field and opens it with OpenConn; each such call replaces the connection that a
 * later CloseConn acts on. Dialect-specific SQL text and the parsing of results come from the
 * IBuiderSqlScript or ICommand picked by database type, while the methods here run the queries and
 * close the readers. OutDataToDb ties these together: it lists tables, gathers DDL or column
 * metadata for each table, appends generated inserts and then asks where to save the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using QUADETRA.DataOutIn.Driver;
using QUADETRA.DataOutIn.SqlScript;
using QUADETRA.DataOutIn.SqlCommand;
using System.Windows.Forms;
using System.IO;


namespace QUADETRA.DataOutIn
{
    public class DbBase
    {
        #region 公用方法

        /// <summary>
        /// Connection most recently created by GetDbConn. Each GetCommand or LoginDb call
        /// overwrites it, and OpenConn and CloseConn act on whatever it holds at that moment.
        /// </summary>
        private IDbConnection conn;

        /// <summary>
        /// Creates a new, unopened connection through DriverFactory from the login details, and
        /// both stores it in conn and returns it.
        /// </summary>
        private IDbConnection GetDbConn(LoginInfo info)
        {
            conn = DriverFactory.CreateConnection( info);
            return conn;
        }


        /// <summary>
        /// Opens conn only when it is not already open, and reports the outcome as a LoginState. A
        /// null conn or any exception from Open yields NO instead of throwing, so callers must test
        /// the return value.
        /// </summary>
        private LoginState OpenConn()
        {
            try
            {
                if (object.Equals(conn, null))
                    return LoginState.NO;
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                if (conn.State == ConnectionState.Open)
                    return LoginState.YES;
                else
                    return LoginState.NO;
            }
            catch
            {
                return LoginState.NO;
            }
        }
        /// <summary>
        /// Closes and disposes the connection held in conn, ending whatever GetDbConn last created.
        /// </summary>
        private void CloseConn()
        {
            conn.Close();
            conn.Dispose();
        }

        
        /// <summary>
        /// Plain text command with no parameters; forwards to the full overload.
        /// </summary>
        public IDbCommand GetCommand(string sql, LoginInfo info)
        {
            return GetCommand(sql, null,info);
        }

        public IDbCommand GetCommand(string sql, IDataParameter[] Parameters, LoginInfo info)
        {
            return GetCommand(sql, CommandType.Text, Parameters,info);
        }

        /// <summary>
        /// Each call makes and opens a fresh connection and builds a command on it. It returns null
        /// when the connection cannot be opened, and the callers here test for null before
        /// executing. The returned command is bound to that open connection, which the caller must
        /// close.
        /// </summary>
        public IDbCommand GetCommand(string sql, CommandType type, IDataParameter[] Parameters, LoginInfo info)
        {
            IDbCommand cmd = null;
            try
            {
                GetDbConn(info);
                if (OpenConn() == LoginState.NO)
                    return null;
                cmd = conn.CreateCommand();
                cmd.Connection = conn;
                cmd.CommandText = sql;
                cmd.CommandType = type;
                // A null Parameters array means no parameters; otherwise each parameter is added
                // in array order.
                if (!object.Equals(Parameters, null))
                    foreach (IDataParameter para in Parameters)
                        cmd.Parameters.Add(para);
                return cmd;
            }
            catch (Exception)
            {
                throw;
                
            }
        }

        /// <summary>
        /// Runs a non-query and returns true once it completes; false means the connection could
        /// not be opened. The finally block releases the connection and the command whether the
        /// statement succeeded or threw.
        /// </summary>
        public bool ExcuteSql(string sql, IDataParameter[] Parameters, LoginInfo info)
        {
            IDbCommand cmd = null;
            try
            {
                cmd = GetCommand(sql, CommandType.Text, Parameters,info);
                if (object.Equals(cmd, null))
                    return false;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
                if (!object.Equals(cmd, null))
                    cmd.Dispose();
            }

        }

        public bool ExcuteSql(string sql, LoginInfo info)
        {
            return ExcuteSql(sql, null, info);
        }

        #endregion
        /// <summary>
        /// The connection stays open while rows are read and closes with the reader; callers close
        /// the reader when done.
        /// </summary>
        public IDataReader GetReader(string sqlGet, LoginInfo info)
        {
            IDataReader dr = null;
            IDbCommand cmd = null;
            try
            {
                cmd = GetCommand(sqlGet, info);
                if (object.Equals(cmd, null))
                    return null;
                cmd.CommandText = sqlGet;
                dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return dr;
            }
            catch (Exception ex)
            {
                // The reader never took over the connection here, so the connection is closed
                // explicitly before the exception is rethrown.
                if (!object.Equals(cmd, null))
                    cmd.Connection.Close();
                throw ex;
                
            }
            finally
            {
                if (!object.Equals(cmd, null))
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// The text is run as a stored procedure name rather than as a statement. The connection
        /// closes together with the returned reader, so the caller closes the reader when done.
        /// </summary>
        public IDataReader GetReaderForStoredProcedure(string sqlGet,LoginInfo info)
        {
            IDbCommand cmd = null;
            try
            {
                cmd = GetCommand(sqlGet, CommandType.StoredProcedure, null,info);
                if (object.Equals(cmd, null))
                    return null;
                IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return dr;
            }
            catch (Exception)
            {
                throw;

            }
        }

        /// <summary>
        /// A read failure is thrown on, so an export over an unreachable source stops there.
        /// </summary>
        public List<string> GetTables(LoginInfo info)
        {
            List<string> tables = new List<string>();
            IDataReader rd = null;
            string sql = "";
            // The builder for the source's database type supplies both the table-listing query and
            // the code that turns its rows into table names.
            IBuiderSqlScript builder = BuiderSqlScriptFactory.CreateBuiderSqlScript(info.DbType);
            sql = builder.GetCreateTablesSql();
            try
            {
                rd = GetReader(sql,info);
                tables = builder.GetTables(rd);
                return tables;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closing the reader also closes its connection, because GetReader opened it with
                // CommandBehavior.CloseConnection.
                if (!object.Equals(rd, null))
                {
                    rd.Close();
                    rd.Dispose();
                }
            }
        }

        /// <summary>
        /// Asks the source for its own CREATE TABLE text for one table. If the query or the parsing
        /// throws, the method returns an empty string instead of passing the error on.
        /// </summary>
        public string GetTableScript(LoginInfo info, string table)
        {
            string sql = "";
            IDataReader rd = null;
            string script = "";
            IBuiderSqlScript builder = BuiderSqlScriptFactory.CreateBuiderSqlScript(info.DbType);
            script = builder.GetCreateTableScriptSql(table);
            try
            {
                rd = GetReader(script, info);
                sql = builder.GetCreateTableSqlScript(rd);
                return sql;
            }
            catch
            {
                return sql;
            }
            finally
            {
                if (!object.Equals(rd, null))
                {
                    rd.Close();
                    rd.Dispose();
                }
            }
        }

        /// <summary>
        /// The condition 1=-1 is never true, so no rows come back, only the column metadata from
        /// GetSchemaTable. The table name goes into the SQL text as the source's dialect writes it.
        /// </summary>
        public List<ColumnInfo> GetColumnInfos(LoginInfo info, string table)
        {
            IDataReader rd = null;
            List<ColumnInfo> cols = null;
            string script = "SELECT * FROM "+CommandFactory.CreateCommand(info.DbType).Name(table)+" WHERE 1=-1";
            IBuiderSqlScript builder = BuiderSqlScriptFactory.CreateBuiderSqlScript(info.DbType);
            try
            {
                rd = GetReader(script, info);
                // GetSchemaTable yields one row per result column, and the builder maps those rows
                // to ColumnInfo objects.
                cols = builder.GetColumnInfos(rd.GetSchemaTable());
                return cols;
            }
            catch
            {
                // cols is still null at this point, so a failed lookup returns null rather than an
                // empty list.
                return cols;
            }
            finally
            {
                if (!object.Equals(rd, null))
                {
                    rd.Close();
                    rd.Dispose();
                }
            }

        }
        /// <summary>
        /// Returns an empty list when the comment query fails, so the table goes on without them.
        /// </summary>
        public List<ColumnInfo> GetColumnsComment(LoginInfo info, string table)
        {
            IDataReader rd = null;
            string script = "";
            List<ColumnInfo> cols = new List<ColumnInfo>();
            IBuiderSqlScript builder = BuiderSqlScriptFactory.CreateBuiderSqlScript(info.DbType);
            // The query that fetches per-column comments is written in the source's own dialect.
            script = builder.GetCreateColumnsCommentSql(table);
            try
            {
                rd = GetReader(script, info);
                cols = builder.GetColumnsComments(rd);
                return cols;
            }
            catch
            {
                return cols;
            }
            finally
            {
                if (!object.Equals(rd, null))
                {
                    rd.Close();
                    rd.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns the source's comment for one table, or an empty string when the query or its
        /// parsing throws.
        /// </summary>
        public string GetTableComment(LoginInfo info,string table)
        {
            IDataReader rd = null;
            string script = "";
            string comment = "";
            IBuiderSqlScript builder = BuiderSqlScriptFactory.CreateBuiderSqlScript(info.DbType);
            script = builder.GetCreateTableCommentSql(table);
            try
            {
                rd = GetReader(script, info);
                comment = builder.GetTableComment(rd);
                return comment;
            }
            catch
            {
                return comment;
            }
            finally
            {
                if (!object.Equals(rd, null))
                {
                    rd.Close();
                    rd.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns an empty list when the key query fails, so the table goes on without a key.
        /// </summary>
        public List<string> GetTableKeys(LoginInfo info, string table)
        {
            IDataReader rd = null;
            string script = "";
            List<string> keys = new List<string>();
            IBuiderSqlScript builder = BuiderSqlScriptFactory.CreateBuiderSqlScript(info.DbType);
            script = builder.GetCreateTableKeysSql(table);
            try
            {
                rd = GetReader(script, info);
                keys = builder.GetTableKeys(rd);
                
                return keys;
            }
            catch
            {
                return keys;
            }
            finally
            {
                if (!object.Equals(rd, null))
                {
                    rd.Close();
                    rd.Dispose();
                }
            }
        }

        /// <summary>
        /// Asks the target type's builder for the statement that OutDataToDb writes at the top of
        /// the script, before any table definition.
        /// </summary>
        public string GetForeignEnableFalseSql(LoginDbType dbType)
        {
            IBuiderSqlScript builder = BuiderSqlScriptFactory.CreateBuiderSqlScript(dbType);
            return builder.GetForeignEnableFalseSql();
        }

        /// <summary>
        /// Generates CREATE TABLE text in the target dialect from column metadata. The column list
        /// is expected to already carry the PRIMARY_KEY and DETEXT values that OutDataToDb merges
        /// in.
        /// </summary>
        public string CreateScriptSql(LoginDbType dbType,List<ColumnInfo> columns, string dbName, string table, string tableComments)
        {
            IBuiderSqlScript builder = BuiderSqlScriptFactory.CreateBuiderSqlScript(dbType);
            return builder.CreateScriptSql( columns, dbName, table, tableComments);
        }


        /// <summary>
        /// Reads every row of the source table, naming the table in the source dialect's style, and
        /// lets the target type's ICommand turn those rows into INSERT text. A read failure is not
        /// caught here and reaches the caller, while the reader is closed in either case.
        /// </summary>
        public string GetInsertValueSql(LoginInfo info, string table, LoginDbType toType)
        {
            string sql = "SELECT * FROM "+CommandFactory.CreateCommand(info.DbType).Name(table);
            IDataReader rd = GetReader(sql,info);
            try
            {
                ICommand command = CommandFactory.CreateCommand( toType);
                string insert = command.GetInsertValueSql(rd,table);
                return insert;
            }
            finally
            {
                if (!object.Equals(rd, null))
                {
                    rd.Close();
                    rd.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds the whole script in memory before any dialog appears, so errors from the source
        /// surface first. It then offers a file name made from the target database name plus .sql.
        /// It returns true after writing the file and false when the dialog is cancelled, in which
        /// case the built text is discarded.
        /// </summary>
        public bool OutDataToDb(LoginInfo from, LoginInfo to)
        {
            List<string> tables = GetTables(from);
            StringBuilder sb = new StringBuilder();
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "(*.sql)|*.sql";
            dlg.FileName = to.DataBase + ".sql";
            string script = "";
            string tableComments = "";
            string foreignEnable = GetForeignEnableFalseSql(to.DbType);
            // Header block naming the target host and database and the time the script was built.
            sb.AppendLine("/*");
            sb.AppendLine(" Source Server   :" + to.Host + "");
            sb.AppendLine(" Source Database :" + to.DataBase + "");
            sb.AppendLine(" Date :" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "");
            sb.AppendLine("*/");
            sb.AppendLine();
            sb.AppendLine(foreignEnable);
            List<ColumnInfo> cols = null;
            List<string> tableKeys = null;
            List<ColumnInfo> comments = null;
            string insert = "";
            try
            {
                // With the same database type on both sides, the source's own CREATE TABLE text is
                // reused as is. Otherwise the DDL is rebuilt for the target type from the column
                // metadata, keys and comments.
                if (from.DbType == to.DbType)
                {
                    foreach (string table in tables)
                    {
                        script = GetTableScript(from, table);
                        sb.AppendLine(script);
                        insert = GetInsertValueSql(from, table, to.DbType);
                        sb.AppendLine(insert);
                    }
                }
                else
                {
                    foreach (string table in tables)
                    {
                        cols = GetColumnInfos(from, table);
                        comments = GetColumnsComment(from, table);
                        tableKeys = GetTableKeys(from, table);
                        // Marks key columns by matching names without regard to case; for example,
                        // key "id" sets PRIMARY_KEY on column "ID".
                        foreach (string key in tableKeys)
                        {
                            foreach (ColumnInfo col in cols)
                            {
                                if (key.ToUpper() == col.COLUMN_NAME.ToUpper())
                                {
                                    col.PRIMARY_KEY = true;
                                }
                            }
                        }
                        // Copies each column comment onto the column of the same name, ignoring
                        // case. A comment with no matching column is dropped.
                        foreach (ColumnInfo child in comments)
                        {
                            foreach (ColumnInfo col in cols)
                            {
                                if (child.COLUMN_NAME.ToUpper() == col.COLUMN_NAME.ToUpper())
                                {
                                    col.DETEXT = child.DETEXT;
                                }
                            }
                        }
                        tableComments = GetTableComment(from, table);
                        // A table without a comment is given its own name instead; for example,
                        // table ORDERS with no comment is passed ORDERS.
                        if (string.IsNullOrEmpty(tableComments))
                        {
                            tableComments = table;
                        }
                        script = CreateScriptSql(to.DbType, cols, to.DataBase, table, tableComments);
                        sb.AppendLine(script);
                        insert = GetInsertValueSql(from, table, to.DbType);
                        sb.AppendLine(insert);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            #region  SaveFile
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string filePath = dlg.FileName;
                // Deleting the file first and then appending leaves it holding only this script.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                File.AppendAllText(filePath, sb.ToString());
                return true;
            }
            #endregion
            return false;
        }

        /// <summary>
        /// Opens a connection only to test the login details and always closes it again in finally.
        /// Any exception is reported as NO.
        /// </summary>
        public LoginState LoginDb(LoginInfo info)
        {
            IDbConnection conn = GetDbConn(info);
            try
            {

                OpenConn();
                // Decides from the connection's state; the value returned by OpenConn is not used.
                if (conn.State == ConnectionState.Open)
                    return LoginState.YES;
                else
                    return LoginState.NO;
            }
            catch
            {
                return LoginState.NO;
            }
            finally
            {
                CloseConn();
            }
        }
    }
}

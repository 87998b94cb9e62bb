// Stand-in for the Oracle client (System.Data.OracleClient), which can't be had here. It hands
// every statement through MySql.Data to a MariaDB server run with --sql-mode=ORACLE (see
// stubs/start-db.sh): Data Source host:port/service reaches that server, the service naming its
// database. Only the members the program calls work; the rest throw NotSupportedException.
using System;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection : IDbConnection
    {
        internal readonly MySqlConnection Inner;

        public OracleConnection(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder();
            given.ConnectionString = connectionString;
            string[] source = given["Data Source"].ToString().Split(':', '/');
            MySqlConnectionStringBuilder server = new MySqlConnectionStringBuilder();
            server.Server = source[0];
            server.Port = uint.Parse(source[1]);
            server.Database = source[2];
            server.UserID = given["User Id"].ToString();
            server.Password = given["Password"].ToString();
            server.CharacterSet = "utf8mb4";
            Inner = new MySqlConnection(server.ConnectionString);
        }

        public ConnectionState State { get { return Inner.State; } }
        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }

        public IDbCommand CreateCommand()
        {
            OracleCommand cmd = new OracleCommand();
            cmd.Connection = this;
            return cmd;
        }

        public string ConnectionString { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int ConnectionTimeout { get { throw new NotSupportedException(); } }
        public string Database { get { throw new NotSupportedException(); } }
        public IDbTransaction BeginTransaction() { throw new NotSupportedException(); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { throw new NotSupportedException(); }
        public void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
    }
}

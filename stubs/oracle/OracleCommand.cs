// Part of the Oracle client stand-in (see OracleConnection.cs): runs each statement as a
// MySql.Data command on the Oracle-mode MariaDB server; parameters are MySql.Data's.
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace System.Data.OracleClient
{
    public sealed class OracleCommand : IDbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private OracleConnection connection;

        public IDbConnection Connection
        {
            get { return connection; }
            set { connection = (OracleConnection)value; inner.Connection = connection.Inner; }
        }
        public string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public IDataParameterCollection Parameters { get { return inner.Parameters; } }
        public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
        public IDataReader ExecuteReader() { return inner.ExecuteReader(); }
        public IDataReader ExecuteReader(CommandBehavior behavior) { return inner.ExecuteReader(behavior); }
        public void Dispose() { inner.Dispose(); }

        /// <summary>
        /// From here down, every member throws NotSupportedException, while the real OracleCommand
        /// implements transactions, timeouts, Cancel, CreateParameter, ExecuteScalar and Prepare.
        /// </summary>
        public IDbTransaction Transaction { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int CommandTimeout { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public UpdateRowSource UpdatedRowSource { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public void Cancel() { throw new NotSupportedException(); }
        public IDbDataParameter CreateParameter() { throw new NotSupportedException(); }
        public object ExecuteScalar() { throw new NotSupportedException(); }
        public void Prepare() { throw new NotSupportedException(); }
    }
}

/*
 * Builds an unopened connection for the login's database type from that login's own connection
 * string.
 */
using System.Data;
using System.Data.OracleClient;
using MySql.Data.MySqlClient;

namespace QUADETRA.DataOutIn.Driver
{
    public class DriverFactory
    {
        public static IDbConnection CreateConnection(LoginInfo info)
        {
            if (info.DbType == LoginDbType.OracleClient)
                return new OracleConnection(info.ConnectionString);
            // Any type other than OracleClient gets a MySQL connection.
            return new MySqlConnection(info.ConnectionString);
        }
    }
}

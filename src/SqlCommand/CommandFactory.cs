/*
 * Picks the INSERT dialect for a database type; every type other than OracleClient gets the MySQL
 * one.
 */
using QUADETRA.DataOutIn.Driver;

namespace QUADETRA.DataOutIn.SqlCommand
{
    public class CommandFactory
    {
        public static ICommand CreateCommand(LoginDbType dbType)
        {
            if (dbType == LoginDbType.OracleClient)
                return new CommandOracleClient();
            return new CommandMySqlData();
        }
    }
}

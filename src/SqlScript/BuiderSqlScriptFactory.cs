/*
 * Picks the script builder for a database type: Oracle's for OracleClient and MySQL's for every
 * other type.
 */
using QUADETRA.DataOutIn.Driver;

namespace QUADETRA.DataOutIn.SqlScript
{
    public class BuiderSqlScriptFactory
    {
        public static IBuiderSqlScript CreateBuiderSqlScript(LoginDbType dbType)
        {
            if (dbType == LoginDbType.OracleClient)
                return new BuiderSqlScriptOracleClient();
            return new BuiderSqlScriptMySqlData();
        }
    }
}

namespace QUADETRA.DataOutIn.LoginControls
{
    public class LoginControlFactory
    {
        /// <summary>
        /// Takes a database type's name ("OracleClient", "MySqlData") and returns a new control for it.
        /// </summary>
        public static AbstractLoginControl GetLoginControl(string name)
        {
            switch (name)
            {
                case "OracleClient":
                    return new LoginControlOracleClient();
                case "MySqlData":
                    return new LoginControlMySqlData();
                default:
                    return null;
            }
        }
    }
}

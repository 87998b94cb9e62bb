/*
 * Oracle login control: the constructor gives the base an Oracle login info and hooks the text
 * boxes to it, and loading fills that info with the boxes' starting text.
 */
using System;
using QUADETRA.DataOutIn.Driver;

namespace QUADETRA.DataOutIn.LoginControls
{
    public partial class LoginControlOracleClient : AbstractLoginControl
    {

        public LoginControlOracleClient()
        {
            InitializeComponent();

            // Each control owns a new login info object typed for Oracle, set before Init runs.
            LoginBaseInfo.CurrLoginInfo = new LoginInfoOracle();
            LoginBaseInfo.CurrLoginInfo.DbType = LoginDbType.OracleClient;
            Init();
        }

        /// <summary>
        /// The designer set the boxes' text before Init hooked them, so none of it reached the
        /// info; these values match that text.
        /// </summary>
        private void LoginControlOracleClient_Load(object sender, EventArgs e)
        {
            LoginBaseInfo.CurrLoginInfo.Host = "127.0.0.1";
            LoginBaseInfo.CurrLoginInfo.DataBase = "orcl";
            LoginBaseInfo.CurrLoginInfo.Port = "1521";
            LoginBaseInfo.CurrLoginInfo.UserId = "scott";
            LoginBaseInfo.CurrLoginInfo.PassWord = "tiger";
        }

    }
}

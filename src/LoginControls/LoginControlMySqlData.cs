/*
 * Login control for MySQL connections, holding a LoginInfoMySql whose type is set to MySqlData.
 */
using System;
using System.Windows.Forms;
using System.Data;
using QUADETRA.DataOutIn.SqlScript;
using QUADETRA.DataOutIn.Driver;

namespace QUADETRA.DataOutIn.LoginControls
{
    public partial class LoginControlMySqlData : AbstractLoginControl
    {

        public LoginControlMySqlData()
        {
            InitializeComponent();
            
            LoginBaseInfo.CurrLoginInfo  = new LoginInfoMySql();
            LoginBaseInfo.CurrLoginInfo.DbType  = LoginDbType.MySqlData;
            Init();
        }

      
        private void LoginControlMySql_Load(object sender, EventArgs e)
        {
            // On load, the login info is reset to the same default values that the designer places
            // in the text boxes.
            LoginBaseInfo.CurrLoginInfo.Host = "127.0.0.1";
            LoginBaseInfo.CurrLoginInfo.DataBase = "spzlzd";
            LoginBaseInfo.CurrLoginInfo.Port = "3306";
            LoginBaseInfo.CurrLoginInfo.UserId = "root";
            LoginBaseInfo.CurrLoginInfo.PassWord = "root";
        }

    }
}

/*
 * Joins the login's fields into a MySQL connection string and asks the server to send utf8mb4
 * text.
 */
namespace QUADETRA.DataOutIn.Driver
{
    public class LoginInfoMySql : LoginInfo
    {
        public override string ConnectionString
        {
            get
            {
                return string.Format("Server={0};Port={1};Database={2};Uid={3};Pwd={4};CharSet=utf8mb4;",
                    Host, Port, DataBase, UserId, PassWord);
            }
        }
    }
}

namespace QUADETRA.DataOutIn.Driver
{
    /// <summary>
    /// DataBase holds the service name, so the data source reads host:port/service.
    /// </summary>
    public class LoginInfoOracle : LoginInfo
    {
        public override string ConnectionString
        {
            get
            {
                return string.Format("Data Source={0}:{1}/{2};User Id={3};Password={4};",
                    Host, Port, DataBase, UserId, PassWord);
            }
        }
    }
}

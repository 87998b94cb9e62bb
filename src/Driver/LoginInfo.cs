namespace QUADETRA.DataOutIn.Driver
{
    /// <summary>
    /// What a login control collects; each subclass turns it into its provider's connection string.
    /// </summary>
    public abstract class LoginInfo
    {
        public string Host { get; set; }
        public string DataBase { get; set; }
        public string Port { get; set; }
        public string UserId { get; set; }
        public string PassWord { get; set; }
        public LoginDbType DbType { get; set; }

        public abstract string ConnectionString { get; }
    }
}

namespace QUADETRA.DataOutIn.Driver
{
    /// <summary>
    /// Holds the login info that a login control edits and FormMain reads.
    /// </summary>
    public class LoginBaseInfo
    {
        public LoginInfo CurrLoginInfo { get; set; }
    }
}

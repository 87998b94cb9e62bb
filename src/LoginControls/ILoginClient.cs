using QUADETRA.DataOutIn.Driver;

namespace QUADETRA.DataOutIn.LoginControls
{
    /// <summary>
    /// A login control as FormMain sees it: the login it edits and the result of its last probe.
    /// </summary>
    public interface ILoginClient
    {
        LoginState State { get; set; }
        LoginBaseInfo LoginBaseInfo { get; }
    }
}

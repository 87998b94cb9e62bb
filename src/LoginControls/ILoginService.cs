using QUADETRA.DataOutIn.Driver;

namespace QUADETRA.DataOutIn.LoginControls
{
    /// <summary>
    /// What a login control asks of the form that holds it: probe a login, run the export.
    /// </summary>
    public interface ILoginService
    {
        void Excute(LoginInfo info, ILoginClient client);
        void ExcuteDataOut(LoginInfo from, LoginInfo to);
    }
}

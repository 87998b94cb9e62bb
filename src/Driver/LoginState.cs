namespace QUADETRA.DataOutIn.Driver
{
    /// <summary>
    /// Result of a login probe; NO comes first so a control that was never probed reads NO.
    /// </summary>
    public enum LoginState
    {
        NO,
        YES
    }
}

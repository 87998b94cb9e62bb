namespace QUADETRA.DataOutIn.Driver
{
    /// <summary>
    /// The database types; each name is the middle of its radio buttons' names
    /// ("radioBtnOracleClientFrom").
    /// </summary>
    public enum LoginDbType
    {
        OracleClient,
        MySqlData
    }
}

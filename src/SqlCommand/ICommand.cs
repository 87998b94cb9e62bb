using System.Data;

namespace QUADETRA.DataOutIn.SqlCommand
{
    /// <summary>
    /// Writes a reader's rows as INSERT statements in one database type's dialect.
    /// </summary>
    public interface ICommand
    {
        string GetInsertValueSql(IDataReader rd, string table);
        string Name(string name);
    }
}

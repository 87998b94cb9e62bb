using System.Collections.Generic;
using System.Data;

namespace QUADETRA.DataOutIn.SqlScript
{
    /// <summary>
    /// One database type's dictionary queries (the Get…Sql methods), the readers of their results,
    /// and the create statement rebuilt in that type's dialect.
    /// </summary>
    public interface IBuiderSqlScript
    {
        string GetCreateTablesSql();
        List<string> GetTables(IDataReader rd);
        string GetCreateTableScriptSql(string table);
        string GetCreateTableSqlScript(IDataReader rd);
        List<ColumnInfo> GetColumnInfos(DataTable schema);
        string GetCreateColumnsCommentSql(string table);
        List<ColumnInfo> GetColumnsComments(IDataReader rd);
        string GetCreateTableCommentSql(string table);
        string GetTableComment(IDataReader rd);
        string GetCreateTableKeysSql(string table);
        List<string> GetTableKeys(IDataReader rd);
        string GetForeignEnableFalseSql();
        string CreateScriptSql(List<ColumnInfo> columns, string dbName, string table, string tableComments);
    }
}

/*
 * MySQL script builder: it hands the base the MySQL dialect together with the Field and Comment
 * columns that SHOW FULL COLUMNS and SHOW TABLE STATUS return. It supplies the SHOW queries that
 * list tables, fetch a create statement, read comments and find the primary key, and it maps .NET
 * column types to MySQL types. Comments stay inside the create statement, after each column and as
 * a closing table option.
 */
using System;
using System.Collections.Generic;
using QUADETRA.DataOutIn.SqlCommand;

namespace QUADETRA.DataOutIn.SqlScript
{
    public class BuiderSqlScriptMySqlData : AbstractBuiderSqlScript
    {
        public BuiderSqlScriptMySqlData()
            : base(new CommandMySqlData(), "Field", "Comment")
        {
        }

        public override string GetCreateTablesSql()
        {
            // SHOW FULL TABLES adds a Table_type column, and this filter drops views; the base
            // takes the table name from the first column.
            return "SHOW FULL TABLES WHERE Table_type = 'BASE TABLE'";
        }

        public override string GetCreateTableScriptSql(string table)
        {
            return "SHOW CREATE TABLE " + dialect.Name(table);
        }

        public override string GetCreateColumnsCommentSql(string table)
        {
            return "SHOW FULL COLUMNS FROM " + dialect.Name(table);
        }

        public override string GetCreateTableCommentSql(string table)
        {
            // The table name goes in as a string literal, not a quoted name, because it is
            // compared with the Name column's value.
            return "SHOW TABLE STATUS WHERE Name = " + dialect.Text(table);
        }

        public override string GetCreateTableKeysSql(string table)
        {
            return "SHOW KEYS FROM " + dialect.Name(table) + " WHERE Key_name = 'PRIMARY'";
        }

        public override string GetForeignEnableFalseSql()
        {
            // Turns off foreign key checks for the session, so rows can be inserted whatever order
            // the tables come in.
            return "SET FOREIGN_KEY_CHECKS=0;";
        }

        protected override string GetColumnType(ColumnInfo col)
        {
            switch (Type.GetTypeCode(col.DATA_TYPE))
            {
                case TypeCode.Boolean:
                    return "TINYINT(1)";
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                    return "INT";
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return "BIGINT";
                case TypeCode.Single:
                    return "FLOAT";
                case TypeCode.Double:
                    return "DOUBLE";
                case TypeCode.Decimal:
                    return "DECIMAL" + GetPrecision(col);
                case TypeCode.DateTime:
                    return "DATETIME";
                case TypeCode.String:
                    // A length from 1 to 4000 keeps a VARCHAR of that size, so a 50-character
                    // column gives VARCHAR(50); an unknown size, read as 0, or one above 4000
                    // gives LONGTEXT.
                    return col.DATA_LENGTH > 0 && col.DATA_LENGTH <= 4000 ? "VARCHAR(" + col.DATA_LENGTH + ")" : "LONGTEXT";
            }
            // Types the switch leaves out end here: byte arrays become LONGBLOB, and anything
            // else, such as Char or Guid, becomes LONGTEXT.
            return col.DATA_TYPE == typeof(byte[]) ? "LONGBLOB" : "LONGTEXT";
        }

        protected override string GetColumnComment(ColumnInfo col)
        {
            return string.IsNullOrEmpty(col.DETEXT) ? "" : " COMMENT " + dialect.Text(col.DETEXT);
        }

        protected override string GetComments(List<ColumnInfo> columns, string table, string tableComments)
        {
            // The columns go unused because their comments are already inline; an empty table
            // comment still gives COMMENT=''.
            return " COMMENT=" + dialect.Text(tableComments) + ";";
        }
    }
}

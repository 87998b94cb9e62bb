/*
 * Oracle script builder: it hands the base the Oracle dialect together with the COLUMN_NAME and
 * COMMENTS columns of the USER_ comment views. It queries the dictionary for the connected user's
 * tables and maps .NET types to Oracle types. It ends each create statement with COMMENT ON
 * statements. Table names reach the dictionary as string literals, so they must match the case the
 * dictionary stores, which is upper case for unquoted names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QUADETRA.DataOutIn.SqlCommand;

namespace QUADETRA.DataOutIn.SqlScript
{
    public class BuiderSqlScriptOracleClient : AbstractBuiderSqlScript
    {
        public BuiderSqlScriptOracleClient()
            : base(new CommandOracleClient(), "COLUMN_NAME", "COMMENTS")
        {
        }

        public override string GetCreateTablesSql()
        {
            // Lists only the connected user's tables, in name order.
            return "SELECT TABLE_NAME FROM USER_TABLES ORDER BY TABLE_NAME";
        }

        public override string GetCreateTableScriptSql(string table)
        {
            // The whole DDL comes back in a single column; the base reads it as the last column
            // and appends the semicolon.
            return "SELECT DBMS_METADATA.GET_DDL('TABLE', " + dialect.Text(table) + ") FROM DUAL";
        }

        public override string GetCreateColumnsCommentSql(string table)
        {
            return "SELECT COLUMN_NAME, COMMENTS FROM USER_COL_COMMENTS WHERE TABLE_NAME = " + dialect.Text(table);
        }

        public override string GetCreateTableCommentSql(string table)
        {
            return "SELECT COMMENTS FROM USER_TAB_COMMENTS WHERE TABLE_NAME = " + dialect.Text(table);
        }

        public override string GetCreateTableKeysSql(string table)
        {
            // The join matches on both constraint and table name. Ordering by POSITION keeps a
            // composite key's columns in key order, and the base reads them from COLUMN_NAME.
            return "SELECT cc.COLUMN_NAME FROM USER_CONSTRAINTS c JOIN USER_CONS_COLUMNS cc"
                + " ON cc.CONSTRAINT_NAME = c.CONSTRAINT_NAME AND cc.TABLE_NAME = c.TABLE_NAME"
                + " WHERE c.CONSTRAINT_TYPE = 'P' AND c.TABLE_NAME = " + dialect.Text(table) + " ORDER BY cc.POSITION";
        }

        public override string GetForeignEnableFalseSql()
        {
            // Defers constraints declared deferrable until commit; any constraint not declared
            // deferrable is still checked at once.
            return "ALTER SESSION SET CONSTRAINTS = DEFERRED;";
        }

        protected override string GetColumnType(ColumnInfo col)
        {
            switch (Type.GetTypeCode(col.DATA_TYPE))
            {
                case TypeCode.Boolean:
                    return "NUMBER(1)";
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                    // Ten digits hold any Int32, whose largest value 2147483647 has 10 digits;
                    // likewise NUMBER(20) below fits UInt64's 20-digit maximum.
                    return "NUMBER(10)";
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return "NUMBER(20)";
                case TypeCode.Single:
                    return "BINARY_FLOAT";
                case TypeCode.Double:
                    return "BINARY_DOUBLE";
                case TypeCode.Decimal:
                    return "NUMBER" + GetPrecision(col);
                case TypeCode.DateTime:
                    return "DATE";
                case TypeCode.String:
                    // A length from 1 to 4000 keeps a VARCHAR2 of that size, so 30 gives
                    // VARCHAR2(30); 0 or more than 4000 gives CLOB.
                    return col.DATA_LENGTH > 0 && col.DATA_LENGTH <= 4000 ? "VARCHAR2(" + col.DATA_LENGTH + ")" : "CLOB";
            }
            // Byte arrays become BLOB; other types the switch leaves out, such as Char or Guid,
            // become CLOB.
            return col.DATA_TYPE == typeof(byte[]) ? "BLOB" : "CLOB";
        }

        /// <summary>
        /// Oracle keeps comments out of the create statement: one COMMENT ON statement for the
        /// table and one for each column that has a comment.
        /// </summary>
        protected override string GetComments(List<ColumnInfo> columns, string table, string tableComments)
        {
            // The leading ';' ends the create statement, because the base appends this text
            // straight after its closing parenthesis.
            StringBuilder sb = new StringBuilder(";");
            sb.AppendLine();
            // The table comment is written even when it is empty, which gives IS ''.
            sb.Append("COMMENT ON TABLE " + dialect.Name(table) + " IS " + dialect.Text(tableComments) + ";");
            foreach (ColumnInfo col in columns)
            {
                // A column with no comment gets no statement.
                if (string.IsNullOrEmpty(col.DETEXT))
                    continue;
                sb.AppendLine();
                // Both names stay unquoted, for example COMMENT ON COLUMN EMP.ENAME IS 'name';, so
                // Oracle folds them the same way it did in the create statement.
                sb.Append("COMMENT ON COLUMN " + dialect.Name(table) + "." + dialect.Name(col.COLUMN_NAME) + " IS " + dialect.Text(col.DETEXT) + ";");
            }
            return sb.ToString();
        }
    }
}

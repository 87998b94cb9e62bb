using System;
using System.Collections.Generic;
using System.Data;
using QUADETRA.DataOutIn.SqlCommand;

namespace QUADETRA.DataOutIn.SqlScript
{
    /// <summary>
    /// What both builders read alike. Their dictionary results differ only in the names of the
    /// column-name and comment columns, which each builder hands in with its dialect's command,
    /// whose names and strings the builder's SQL uses too.
    /// </summary>
    public abstract class AbstractBuiderSqlScript : IBuiderSqlScript
    {
        protected readonly AbstractCommand dialect;
        private readonly string nameColumn;
        private readonly string commentColumn;

        protected AbstractBuiderSqlScript(AbstractCommand dialect, string nameColumn, string commentColumn)
        {
            this.dialect = dialect;
            this.nameColumn = nameColumn;
            this.commentColumn = commentColumn;
        }

        public abstract string GetCreateTablesSql();
        public abstract string GetCreateTableScriptSql(string table);
        public abstract string GetCreateColumnsCommentSql(string table);
        public abstract string GetCreateTableCommentSql(string table);
        public abstract string GetCreateTableKeysSql(string table);
        public abstract string GetForeignEnableFalseSql();

        /// <summary>The column's type in this dialect, from its .NET type and size.</summary>
        protected abstract string GetColumnType(ColumnInfo col);
        /// <summary>Ends the create statement with the table's and the columns' comments.</summary>
        protected abstract string GetComments(List<ColumnInfo> columns, string table, string tableComments);
        protected virtual string GetColumnComment(ColumnInfo col)
        {
            return "";
        }

        public List<string> GetTables(IDataReader rd)
        {
            List<string> tables = new List<string>();
            while (rd.Read())
                tables.Add(rd.GetValue(0).ToString());
            return tables;
        }

        /// <summary>
        /// The create statement stands in the last column of the result, without a terminator.
        /// </summary>
        public string GetCreateTableSqlScript(IDataReader rd)
        {
            if (!rd.Read())
                return "";
            return rd.GetValue(rd.FieldCount - 1) + ";";
        }

        public List<ColumnInfo> GetColumnInfos(DataTable schema)
        {
            List<ColumnInfo> cols = new List<ColumnInfo>();
            foreach (DataRow row in schema.Rows)
            {
                ColumnInfo col = new ColumnInfo();
                col.COLUMN_NAME = row["ColumnName"].ToString();
                col.DATA_TYPE = (Type)row["DataType"];
                col.DATA_LENGTH = ToInt(row["ColumnSize"]);
                col.DATA_PRECISION = ToInt(row["NumericPrecision"]);
                col.DATA_SCALE = ToInt(row["NumericScale"]);
                col.NULLABLE = !object.Equals(row["AllowDBNull"], false);
                cols.Add(col);
            }
            return cols;
        }

        private static int ToInt(object value)
        {
            return value is DBNull ? 0 : Convert.ToInt32(value);
        }

        public List<ColumnInfo> GetColumnsComments(IDataReader rd)
        {
            List<ColumnInfo> cols = new List<ColumnInfo>();
            while (rd.Read())
            {
                ColumnInfo col = new ColumnInfo();
                col.COLUMN_NAME = rd[nameColumn].ToString();
                col.DETEXT = rd[commentColumn].ToString();
                cols.Add(col);
            }
            return cols;
        }

        public string GetTableComment(IDataReader rd)
        {
            return rd.Read() ? rd[commentColumn].ToString() : "";
        }

        public List<string> GetTableKeys(IDataReader rd)
        {
            List<string> keys = new List<string>();
            while (rd.Read())
                keys.Add(rd["COLUMN_NAME"].ToString());
            return keys;
        }

        /// <summary>
        /// One line a column, then the primary key, then the dialect's comments.
        /// </summary>
        public string CreateScriptSql(List<ColumnInfo> columns, string dbName, string table, string tableComments)
        {
            List<string> lines = new List<string>();
            List<string> keys = new List<string>();
            foreach (ColumnInfo col in columns)
            {
                lines.Add("  " + dialect.Name(col.COLUMN_NAME) + " " + GetColumnType(col) + (col.NULLABLE ? "" : " NOT NULL") + GetColumnComment(col));
                if (col.PRIMARY_KEY)
                    keys.Add(dialect.Name(col.COLUMN_NAME));
            }
            if (keys.Count > 0)
                lines.Add("  PRIMARY KEY (" + string.Join(", ", keys) + ")");
            return "CREATE TABLE " + dialect.Name(table) + " (" + Environment.NewLine
                + string.Join("," + Environment.NewLine, lines) + Environment.NewLine
                + ")" + GetComments(columns, table, tableComments);
        }

        /// <summary>
        /// "(p,s)" for a decimal whose precision is known, else nothing (the dialect's default).
        /// </summary>
        protected static string GetPrecision(ColumnInfo col)
        {
            return col.DATA_PRECISION > 0 ? "(" + col.DATA_PRECISION + "," + col.DATA_SCALE + ")" : "";
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace QUADETRA.DataOutIn.SqlCommand
{
    /// <summary>
    /// One INSERT a row; each dialect gives its names, strings, dates and bytes.
    /// </summary>
    public abstract class AbstractCommand : ICommand
    {
        /// <summary>A table or column name as this dialect writes it.</summary>
        public abstract string Name(string name);
        /// <summary>A string literal in this dialect.</summary>
        public abstract string Text(string text);
        protected abstract string DateValue(string date);
        protected abstract string BytesValue(string hex);

        public string GetInsertValueSql(IDataReader rd, string table)
        {
            StringBuilder sb = new StringBuilder();
            List<string> names = new List<string>();
            for (int i = 0; i < rd.FieldCount; i++)
                names.Add(Name(rd.GetName(i)));
            string insert = "INSERT INTO " + Name(table) + " (" + string.Join(", ", names) + ") VALUES (";
            object[] values = new object[rd.FieldCount];
            while (rd.Read())
            {
                rd.GetValues(values);
                sb.AppendLine(insert + string.Join(", ", Array.ConvertAll(values, GetValue)) + ");");
            }
            return sb.ToString();
        }

        /// <summary>
        /// NULL, booleans as 1 or 0, numbers in the invariant culture, dates and bytes in the
        /// dialect's form, and everything else as a string.
        /// </summary>
        private string GetValue(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            if (value is bool)
                return (bool)value ? "1" : "0";
            TypeCode code = Type.GetTypeCode(value.GetType());
            if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (value is DateTime)
                return DateValue(((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            if (value is byte[])
                return BytesValue(BitConverter.ToString((byte[])value).Replace("-", ""));
            return Text(Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}

using System;

namespace QUADETRA.DataOutIn.SqlScript
{
    /// <summary>
    /// One column as a create statement needs it: name, .NET type and size from the reader's schema
    /// table, then primary key and comment (DETEXT) from the source's dictionary.
    /// </summary>
    public class ColumnInfo
    {
        public string COLUMN_NAME { get; set; }
        public bool PRIMARY_KEY { get; set; }
        public string DETEXT { get; set; }
        public Type DATA_TYPE { get; set; }
        public int DATA_LENGTH { get; set; }
        public int DATA_PRECISION { get; set; }
        public int DATA_SCALE { get; set; }
        public bool NULLABLE { get; set; }
    }
}

namespace QUADETRA.DataOutIn.SqlCommand
{
    public class CommandMySqlData : AbstractCommand
    {
        public override string Name(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        /// <summary>
        /// MySQL reads a backslash in a string as an escape, so it is doubled along with the quote.
        /// </summary>
        public override string Text(string text)
        {
            return "'" + text.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        protected override string DateValue(string date)
        {
            return "'" + date + "'";
        }

        protected override string BytesValue(string hex)
        {
            return "X'" + hex + "'";
        }
    }
}

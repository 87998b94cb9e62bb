namespace QUADETRA.DataOutIn.SqlCommand
{
    public class CommandOracleClient : AbstractCommand
    {
        /// <summary>
        /// Names stay unquoted, so Oracle folds them to upper case in the create statement and the
        /// inserts alike.
        /// </summary>
        public override string Name(string name)
        {
            return name;
        }

        public override string Text(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        protected override string DateValue(string date)
        {
            return "TO_DATE('" + date + "','YYYY-MM-DD HH24:MI:SS')";
        }

        protected override string BytesValue(string hex)
        {
            return "HEXTORAW('" + hex + "')";
        }
    }
}

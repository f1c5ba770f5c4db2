namespace GARRERIA.HRMBusiness.HR
{
    internal static class Tool
    {
        public static bool IsStringEmpty(string value) { return string.IsNullOrEmpty(value); }

        /// <summary>The statement with its table name put in place of the bracketed table it names.</summary>
        public static string InsertText(string sql, string table)
        {
            int from = sql.IndexOf('[');
            int to = from < 0 ? -1 : sql.IndexOf(']', from);
            return from < 0 || to < 0 ? sql : sql.Substring(0, from) + table + sql.Substring(to + 1);
        }
    }
}

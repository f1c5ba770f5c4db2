namespace GARRERIA.Tools
{
    /// <summary>
    /// Text lists the HR lists put into their messages.
    /// </summary>
    internal static class GARRERIAConvertor
    {
        /// <summary>
        /// Appends code in double quotes to the comma list: ("", "A") gives "\"A\"", then
        /// ("\"A\"", "B") gives "\"A\",\"B\"".
        /// </summary>
        public static string ConcatCodeNumberWithDoubleQuot(string list, string code)
        {
            string quoted = "\"" + code + "\"";
            return string.IsNullOrEmpty(list) ? quoted : list + "," + quoted;
        }
    }
}

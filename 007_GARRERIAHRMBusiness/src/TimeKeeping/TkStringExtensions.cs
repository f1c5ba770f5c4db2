namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// String helpers that the time keeping classes call as methods of their strings.
    /// </summary>
    internal static class TkStringExtensions
    {
        /// <summary>The last length characters of the text (the whole text when it is shorter).</summary>
        public static string Right(this string text, int length)
        {
            return Microsoft.VisualBasic.Strings.Right(text, length);
        }

        /// <summary>The text used as a format, filled with the arguments.</summary>
        public static string FormatWithSchema(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// True when the text is set to something other than the given value (DeviceID and
        /// EmployeeID filters are added only then).
        /// </summary>
        public static bool LikeString(this string text, string value)
        {
            return !string.Equals(text ?? string.Empty, value ?? string.Empty);
        }

        /// <summary>The SQL text followed by one more clause.</summary>
        public static string ConcatSQL(this string sql, string clause)
        {
            return sql + " " + clause;
        }

        /// <summary>
        /// The text followed by the given text; .NET strings are Unicode already, so nothing is
        /// converted.
        /// </summary>
        public static string ToUnicode(this string text, string tail)
        {
            return text + tail;
        }

        /// <summary>The text followed by the clause (SQL built piece by piece).</summary>
        public static string Plus(this string text, string clause)
        {
            return text + clause;
        }

        /// <summary>True when the text equals the other text.</summary>
        public static bool Is(this string text, string other)
        {
            return string.Equals(text, other);
        }
    }
}

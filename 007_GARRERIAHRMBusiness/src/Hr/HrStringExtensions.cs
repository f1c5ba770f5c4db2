using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The text steps some HR classes call on strings (each is used by one class).</summary>
    internal static class HrStringExtensions
    {
        /// <summary>text followed by part.</summary>
        public static string Cat(this string text, string part) { return string.Concat(text, part); }

        /// <summary>The parts joined as they are (the separators are parts of their own).</summary>
        public static string JoinList(this string[] parts) { return string.Concat(parts); }

        /// <summary>Whether the text has letters only.</summary>
        public static bool IsLetter(this string text) { return !string.IsNullOrEmpty(text) && text.All(char.IsLetter); }

        /// <summary>The condition added with AND.</summary>
        public static string AppendANDCondition(this string sql, string condition) { return string.Concat(sql, " AND ", condition); }

        /// <summary>text, the separator and the value.</summary>
        public static string JoinByValueAndSperator(this string text, string separator, string value) { return string.Concat(text, separator, value); }
    }
}

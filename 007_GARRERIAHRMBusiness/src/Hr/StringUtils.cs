using System.Linq;
using System.Text.RegularExpressions;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The text steps the import, contact, sabbatical and notification classes build SQL with.</summary>
    internal static class StringUtils
    {
        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool StringEqual(string a, string b)
        {
            return string.Equals(a, b);
        }

        public static string Concat(params string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>The format in slot 0 and one empty slot for each {n} place, filled by index.</summary>
        public static string[] SplitString(string format)
        {
            int count = Regex.Matches(format, @"\{(\d+)\}").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value) + 1).DefaultIfEmpty(0).Max();
            string[] parts = Enumerable.Repeat(string.Empty, count + 1).ToArray();
            parts[0] = format;
            return parts;
        }

        /// <summary>The format of slot 0 filled with the other slots.</summary>
        public static string JoinString(string[] parts)
        {
            return string.Format(parts[0], parts.Skip(1).Cast<object>().ToArray());
        }

        /// <summary>
        /// EXEC of the procedure in slot 0 with the value in slot 1 and the name/value pairs after it.
        /// </summary>
        public static string SqlCommandExecuteDataSet(string[] parts)
        {
            var args = new System.Collections.Generic.List<string> { parts[1] };
            for (int i = 2; i + 1 < parts.Length; i += 2)
                args.Add("@" + parts[i] + " = " + parts[i + 1]);
            return "EXEC " + parts[0] + " " + string.Join(", ", args);
        }

        /// <summary>The caption of a column of a table: the column name itself (no caption table is kept).</summary>
        public static string GetCaption(string tableName, string columnName, bool upper)
        {
            return upper ? columnName.ToUpper() : columnName;
        }
    }
}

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

        /// <summary>Whether the text is one of the values; a value may itself be a list separated by commas or semicolons.</summary>
        public static bool InList(this string text, params string[] values)
        {
            return values.SelectMany(v => (v ?? string.Empty).Split(',', ';')).Any(v => string.Equals(v.Trim(), text));
        }

        public static bool InList(this string text, System.Collections.Generic.IEnumerable<string> values) { return values.Contains(text); }

        public static bool IsEqual(this string text, string other) { return string.Equals(text, other); }

        public static bool NotEqual(this string text, string other) { return !string.Equals(text, other); }

        public static bool IsNotNullOrEmpty(this string text) { return !string.IsNullOrEmpty(text); }

        public static bool IsEmpty(this string text) { return string.IsNullOrEmpty(text); }

        /// <summary>Whether the text is a whole number.</summary>
        public static bool IsNumber(this string text) { long n; return long.TryParse(text, out n); }

        /// <summary>Whether the text is a number (the language code names the number format: VIE writes a decimal comma).</summary>
        public static bool IsNumeric(this string text, string language)
        {
            decimal n;
            var culture = language == "VIE" ? new System.Globalization.CultureInfo("vi-VN") : System.Globalization.CultureInfo.InvariantCulture;
            return decimal.TryParse(text, System.Globalization.NumberStyles.Number, culture, out n);
        }

        /// <summary>The field list with one more field.</summary>
        public static string AddTowStrings(this string list, string field) { return string.IsNullOrEmpty(list) ? field : list + "," + field; }

        public static string FormatString(this string format, params object[] args) { return string.Format(format, args); }

        /// <summary>The text as it is (the message of a log entry).</summary>
        public static string Print(this string text) { return text; }

        /// <summary>The template with ? replaced by the quoted value, then the tail.</summary>
        public static string StringFormatSQL(this string value, string template, string quote, string tail)
        {
            return template.Replace("?", quote + (value ?? string.Empty).Replace("'", "''") + quote) + tail;
        }

        /// <summary>The value as text; null and DBNull give an empty text.</summary>
        public static string ToGARRERIAStr(this object value) { return value == null || value == System.DBNull.Value ? string.Empty : value.ToString(); }

        public static string AsString(this object value) { return value.ToGARRERIAStr(); }

        public static int ToInt(this object value, int defaultValue)
        {
            int n;
            return int.TryParse(value.ToGARRERIAStr(), out n) ? n : defaultValue;
        }

        public static bool ConvertToBoolean(this object value)
        {
            string valueText = value.ToGARRERIAStr();
            return valueText == "1" || string.Equals(valueText, "true", System.StringComparison.OrdinalIgnoreCase);
        }

        public static bool Between(this System.DateTime date, System.DateTime from, System.DateTime to) { return date >= from && date <= to; }

        public static bool In(this System.DateTime date, System.DateTime from, System.DateTime to) { return date >= from && date <= to; }

        public static void Clear(this ref decimal value) { value = 0m; }

        public static void Init(this ref decimal value) { value = 0m; }

        /// <summary>The value of the column converted to T (default for DBNull).</summary>
        public static T Value<T>(this System.Data.DataRow row, string column)
        {
            object cellValue = row[column];
            return cellValue == System.DBNull.Value ? default(T) : (T)System.Convert.ChangeType(cellValue, typeof(T));
        }

        /// <summary>The first table of the set.</summary>
        public static System.Data.DataTable ConvertToDataTable(this System.Data.DataSet ds) { return ds.Tables[0]; }

        /// <summary>The values of the first named column of every row, separated by commas.</summary>
        public static string MergeIdColumn(this System.Data.DataTable table, string[] columns)
        {
            return string.Join(",", table.Rows.Cast<System.Data.DataRow>().Select(r => r[columns[0]].ToString()));
        }
    }
}

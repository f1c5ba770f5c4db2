using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Utilities
{
    /// <summary>
    /// The program's shared helpers: SQL text for dates and lists, list tests, conversions,
    /// password encryption, files and paths. Functions.Data.cs, Functions.Db.cs and
    /// Functions.Text.cs hold the rest.
    /// </summary>
    public static partial class Functions
    {
        /// <summary>Separator of the program's id lists ("A01,B02").</summary>
        public const string CHARSPLIT = ",";
        public const string cs_Comma = ",";
        public const string cs_Semicolon = ";";
        public const string cs_Separator = ",";
        public const string CHAR_PERCENT = "%";
        public const string FO_WILD_CARD = "%";
        public const string FO_WILD_CARD_TWO_LAST = "%%";
        public const string NEW_ID = "NEW_ID";
        public const string SQLDateFormat = "yyyy-MM-dd HH:mm:ss";
        public const string cs_Filter_OpenFileDialog = "All files (*.*)|*.*";
        public static readonly DateTime DATETIMEMINVALUE = new DateTime(1900, 1, 1);
        public static readonly DateTime MIN_DATETIME_VALUE = new DateTime(1900, 1, 1);

        #region Dates in SQL text

        /// <summary>
        /// A date as a quoted SQL literal of its day ('yyyy-MM-dd 00:00:00', the form the
        /// database stores), for SQL text and DataTable filters.
        /// </summary>
        public static string ParseDate(this DateTime date)
        {
            return "'" + date.Date.ToString(SQLDateFormat, CultureInfo.InvariantCulture) + "'";
        }

        public static string ParseDate(object date)
        {
            return ParseDate(Convert.ToDateTime(date));
        }

        /// <summary>A date for DataTable/DataView filters (#MM/dd/yyyy#).</summary>
        public static string ParseDateFilter(this DateTime date)
        {
            return "#" + date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
        }

        public static string ParseDateFilter(object date)
        {
            return ParseDateFilter(Convert.ToDateTime(date));
        }

        /// <summary>A date for the Access (Jet) dialect: #MM/dd/yyyy#.</summary>
        public static string ParseDateAccess(DateTime date)
        {
            return "#" + date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
        }

        public static string ParseDateSQLSERVER(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static string ParseDateSQLSERVER(object date)
        {
            return ParseDateSQLSERVER(Convert.ToDateTime(date));
        }

        /// <summary>The first moment of the day as unquoted text ('yyyy-MM-dd 00:00:00').</summary>
        public static string ParseDateFullTimeStartDay(DateTime date)
        {
            return date.Date.ToString(SQLDateFormat, CultureInfo.InvariantCulture);
        }

        public static string ParseDateFullTimeStartDay(object date)
        {
            return ParseDateFullTimeStartDay(Convert.ToDateTime(date));
        }

        public static string ParseDateFullTimeStartDaySQLSERVER(DateTime date)
        {
            return ParseDateFullTimeStartDay(date);
        }

        /// <summary>The last second of the day as unquoted text ('yyyy-MM-dd 23:59:59').</summary>
        public static string ParseDateFullTimeEndDay(DateTime date)
        {
            return date.Date.AddDays(1).AddSeconds(-1).ToString(SQLDateFormat, CultureInfo.InvariantCulture);
        }

        public static string ParseDateFullTimeEndDay(object date)
        {
            return ParseDateFullTimeEndDay(Convert.ToDateTime(date));
        }

        /// <summary>The start of the day (for date parameters).</summary>
        public static DateTime ParseStartDateFullTime(DateTime date)
        {
            return date.Date;
        }

        /// <summary>The last second of the day (for date parameters).</summary>
        public static DateTime ParseEndDateFullTime(DateTime date)
        {
            return date.Date.AddDays(1).AddSeconds(-1);
        }

        public static DateTime ParseDateTime(object value)
        {
            return Convert.ToDateTime(value);
        }

        /// <summary>A date/time as quoted text, quote being the quote to put around it.</summary>
        public static string StringToSqlDatetimeIII(string value, string quote)
        {
            string q = quote == "''" ? "'" : quote;
            return q + Convert.ToDateTime(value).ToString(SQLDateFormat, CultureInfo.InvariantCulture) + q;
        }

        public static string ConvertDateToString(DateTime date)
        {
            return date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        public static string ConvertDateToString(object date)
        {
            if (date == null || date == DBNull.Value)
                return string.Empty;
            return ConvertDateToString(Convert.ToDateTime(date));
        }

        public static DateTime DayStartOfMonth(int month, int year)
        {
            return new DateTime(year, month, 1);
        }

        public static DateTime DayEndOfMonth(int month, int year)
        {
            return new DateTime(year, month, DateTime.DaysInMonth(year, month));
        }

        public static DateTime DayStartOfMonth(DateTime date)
        {
            return DayStartOfMonth(date.Month, date.Year);
        }

        /// <summary>Days from d1 to d2 counted in the given unit (DAY, MONTH, YEAR, HOUR, MINUTE).</summary>
        public static int DateDiff(string unit, DateTime d1, DateTime d2)
        {
            switch ((unit ?? string.Empty).Trim().ToUpper())
            {
                case "YEAR": case "YY": case "YYYY":
                    return d2.Year - d1.Year;
                case "MONTH": case "MM": case "M":
                    return (d2.Year - d1.Year) * 12 + d2.Month - d1.Month;
                case "HOUR": case "HH":
                    return (int)(d2 - d1).TotalHours;
                case "MINUTE": case "MI": case "N":
                    return (int)(d2 - d1).TotalMinutes;
                default:
                    return (d2.Date - d1.Date).Days;
            }
        }

        public static TimeSpan GetTimeSpans(DateTime start, DateTime end)
        {
            return end - start;
        }

        public static bool IsDate(object value)
        {
            if (value == null || value == DBNull.Value)
                return false;
            if (value is DateTime)
                return true;
            DateTime d;
            return DateTime.TryParse(value.ToString(), out d);
        }

        /// <summary>True when both dates fall on the same day.</summary>
        public static bool CompareDate(DateTime d1, DateTime d2)
        {
            return d1.Date == d2.Date;
        }

        /// <summary>The days 1..n of the month of date as combo items' text.</summary>
        public static List<string> GetListDayInMonth(DateTime date)
        {
            List<string> days = new List<string>();
            for (int i = 1; i <= DateTime.DaysInMonth(date.Year, date.Month); i++)
                days.Add(i.ToString());
            return days;
        }

        #endregion

        #region Lists

        private static string[] SplitList(string list)
        {
            if (list == null)
                return new string[0];
            return list.Split(new char[] { ',', ';' });
        }

        /// <summary>
        /// True when value is one of the items of a comma list, compared exactly (items trimmed,
        /// case-sensitive).
        /// </summary>
        public static bool InListAbsolute(string value, string list)
        {
            if (value == null)
                return false;
            foreach (string item in SplitList(list))
            {
                if (item.Trim() == value.Trim())
                    return true;
            }
            return false;
        }

        public static bool InListAbsolute(string value, IEnumerable<string> list)
        {
            return InListAbsolute(value, list == null ? string.Empty : string.Join(",", list));
        }

        public static bool InListAbsolute(object value, string list)
        {
            return InListAbsolute(value == null ? null : value.ToString(), list);
        }

        /// <summary>True when value is an item of the comma list, ignoring case and spaces.</summary>
        public static bool InList(string value, string list)
        {
            if (value == null)
                return false;
            foreach (string item in SplitList(list))
            {
                if (string.Compare(item.Trim(), value.Trim(), true) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>True when value equals one of items, ignoring case.</summary>
        public static bool InList(string value, string item1, string item2, params string[] items)
        {
            if (InList(value, item1) || InList(value, item2))
                return true;
            foreach (string item in items)
            {
                if (string.Compare(item, value, true) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when value starts with one of the (non-empty) items of the comma list: an account
        /// matches its parent accounts ("1111" is in "111,331").
        /// </summary>
        public static bool InListRelative(string value, string list)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            foreach (string item in SplitList(list))
            {
                string i = item.Trim();
                if (i.Length > 0 && value.Trim().StartsWith(i, StringComparison.Ordinal))
                    return true;
            }
            return false;
        }

        public static bool InListRelative1(string value, string list)
        {
            return InListRelative(value, list);
        }

        /// <summary>A comma list as a quoted SQL list: "A,B" gives ('A','B'); quotes are doubled.</summary>
        public static string PopulateString(this string list)
        {
            StringBuilder sb = new StringBuilder("(");
            bool first = true;
            foreach (string item in SplitList(list))
            {
                if (!first)
                    sb.Append(",");
                sb.Append("'").Append(item.Trim().Replace("'", "''")).Append("'");
                first = false;
            }
            return sb.Append(")").ToString();
        }

        public static string PopulateString(IEnumerable<string> items)
        {
            return PopulateString(string.Join(",", items));
        }

        /// <summary>
        /// Joins the parts into one string (the several-argument form); a first part holding {0}
        /// is a format for the others (003 Sec_Permission_New).
        /// </summary>
        public static string PopulateString(string part1, string part2, params string[] parts)
        {
            if (part1 != null && part1.Contains("{0}"))
            {
                List<object> args = new List<object> { part2 };
                args.AddRange(parts);
                return string.Format(part1, args.ToArray());
            }
            return part1 + part2 + string.Concat(parts);
        }

        /// <summary>value between the two marks; with trim false the value is kept as it is.</summary>
        public static string PopulateString(string value, char open, char close, bool trim)
        {
            return open + (trim ? value.Trim() : value) + close;
        }

        /// <summary>Splits the text at symbol.</summary>
        public static string[] ParseStringbySymbol(string text, string symbol)
        {
            if (text == null)
                return new string[0];
            return text.Split(new string[] { symbol }, StringSplitOptions.None);
        }

        /// <summary>The items of a comma list, trimmed, empty items dropped.</summary>
        public static string[] ParseString(string list)
        {
            List<string> items = new List<string>();
            foreach (string item in SplitList(list))
            {
                if (item.Trim().Length > 0)
                    items.Add(item.Trim());
            }
            return items.ToArray();
        }

        /// <summary>Concatenates the arrays into one.</summary>
        public static string[] Merge(string[][] arrays)
        {
            List<string> items = new List<string>();
            foreach (string[] a in arrays)
            {
                if (a != null)
                    items.AddRange(a);
            }
            return items.ToArray();
        }

        /// <summary>Joins two comma lists.</summary>
        public static string Merge(string list1, string list2)
        {
            if (string.IsNullOrEmpty(list1))
                return list2;
            if (string.IsNullOrEmpty(list2))
                return list1;
            return list1 + "," + list2;
        }

        public static string Join(string separator, string[][] arrays)
        {
            return string.Join(separator, Merge(arrays));
        }

        public static string Join(string separator, params IEnumerable<string>[] lists)
        {
            List<string> items = new List<string>();
            foreach (IEnumerable<string> l in lists)
            {
                if (l == null)
                    continue;
                foreach (string s in l)
                {
                    if (!string.IsNullOrEmpty(s))
                        items.Add(s);
                }
            }
            return string.Join(separator, items.ToArray());
        }

        public static string[] CreateArrayFromString(params string[] items)
        {
            return items;
        }

        public static int GetArrayCount(Array array)
        {
            return array == null ? 0 : array.Length;
        }

        public static int GetArrayCount(System.Collections.ICollection list)
        {
            return list == null ? 0 : list.Count;
        }

        public static string[] String2Array(string list)
        {
            return ParseString(list);
        }

        public static string PackList(IEnumerable<string> items)
        {
            return string.Join(",", items);
        }

        #endregion

        #region Null, empty and equality tests

        /// <summary>True for null, DBNull and an empty or blank string.</summary>
        public static bool DataRow_Null(object value)
        {
            return value == null || value == DBNull.Value || value.ToString().Trim() == string.Empty;
        }

        public static bool IsEmpty(object value)
        {
            return DataRow_Null(value);
        }

        public static bool StringIsEmpty(string value)
        {
            return string.IsNullOrEmpty(value) || value.Trim() == string.Empty;
        }

        public static bool StringNotEmpty(string value)
        {
            return !StringIsEmpty(value);
        }

        public static bool IsNullObj(object value)
        {
            return DataRow_Null(value);
        }

        public static bool IsNullObj(object value, object empty)
        {
            return DataRow_Null(value) || ObjectEqual(value, empty);
        }

        public static bool CheckEmpty(string value, string empty)
        {
            return value == null || value.Trim() == empty;
        }

        /// <summary>True when value is empty or equals empty.</summary>
        public static bool EmptyToString(string value, string empty)
        {
            return StringIsEmpty(value) || value == empty;
        }

        public static bool IsHaveData(string value, string empty)
        {
            return !CheckEmpty(value, empty);
        }

        public static bool CheckNull(object value, object other)
        {
            return DataRow_Null(value) && DataRow_Null(other);
        }

        /// <summary>value, or replacement when value is null, DBNull or empty.</summary>
        public static string NVL(object value, string replacement)
        {
            return DataRow_Null(value) ? replacement : value.ToString();
        }

        public static string NVL(object value)
        {
            return NVL(value, string.Empty);
        }

        public static string NVLTrim(object value, string replacement)
        {
            return NVL(value, replacement).Trim();
        }

        public static string ConvertString(object value, string replacement)
        {
            return NVL(value, replacement);
        }

        public static bool ObjectEqual(object a, object b)
        {
            if (a == null || a == DBNull.Value)
                return b == null || b == DBNull.Value;
            return a.Equals(b) || a.ToString() == (b == null ? null : b.ToString());
        }

        public static bool Objequal(object a, object b) { return ObjectEqual(a, b); }
        public static bool Equal(object a, object b) { return ObjectEqual(a, b); }
        public static bool IsEqual(object a, object b) { return ObjectEqual(a, b); }
        public static bool SysEquals(object a, object b) { return ObjectEqual(a, b); }

        /// <summary>Ordinal equality of two strings (null equals null).</summary>
        public static bool EqualString(string a, string b) { return string.Equals(a, b); }
        public static bool StrEquals(string a, string b) { return string.Equals(a, b); }
        public static bool SameString(string a, string b) { return string.Equals(a, b); }
        public static bool StrComp(string a, string b) { return string.Equals(a, b); }
        public static bool CheckAreEquals(string a, string b) { return string.Equals(a, b); }
        public static bool Compare(string a, string b) { return string.Equals(a, b); }
        public static bool StringNotCompare(string a, string b) { return !string.Equals(a, b); }

        /// <summary>Equality ignoring case and surrounding spaces.</summary>
        public static bool IsEquals(string a, string b)
        {
            return string.Compare((a ?? string.Empty).Trim(), (b ?? string.Empty).Trim(), true) == 0;
        }

        public static bool CompareStringIgnoreCase(string a, string b)
        {
            return string.Compare(a, b, true) == 0;
        }

        public static bool StringCompare(object a, object b) { return ObjectEqual(a, b); }
        public static bool CompareValue(decimal a, decimal b) { return a == b; }
        public static bool EQ(decimal a, decimal b) { return a == b; }
        public static bool NEQ(decimal a, decimal b) { return a != b; }
        public static bool LT(decimal a, decimal b) { return a < b; }
        public static bool LessThan(decimal a, decimal b) { return a < b; }
        public static bool GreaterThan(decimal a, decimal b) { return a > b; }
        public static decimal Max(decimal a, decimal b) { return Math.Max(a, b); }

        /// <summary>
        /// True when value is set: with one argument a true-like setting (true, 1, Y, YES),
        /// with two when its text equals expected (ignoring case).
        /// </summary>
        public static bool Check(object value)
        {
            return ConvertToBool(value);
        }

        public static bool Check(object value, string expected)
        {
            return !DataRow_Null(value) && string.Compare(value.ToString().Trim(), expected, true) == 0;
        }

        #endregion

        #region Conversions

        /// <summary>
        /// A setting or field as a bool: true, 1, Y, YES and T (any case) are true; null, DBNull
        /// and anything else false.
        /// </summary>
        public static bool ConvertToBool(object value)
        {
            if (value == null || value == DBNull.Value)
                return false;
            if (value is bool)
                return (bool)value;
            string s = value.ToString().Trim().ToUpper();
            if (s == "TRUE" || s == "Y" || s == "YES" || s == "T")
                return true;
            decimal d;
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) && d != 0;
        }

        public static bool ToBool(object value) { return ConvertToBool(value); }
        public static bool ToBoolean(object value) { return ConvertToBool(value); }
        public static bool ParseBool(object value) { return ConvertToBool(value); }
        public static bool ParseBoolean(object value) { return ConvertToBool(value); }
        public static bool ConvertBool(object value) { return ConvertToBool(value); }
        public static bool ConvertToBoolean(object value) { return ConvertToBool(value); }
        public static bool StringToBoolean(object value) { return ConvertToBool(value); }
        public static bool CObjToBoolean(object value) { return ConvertToBool(value); }

        /// <summary>A field or text as a decimal; null, DBNull, empty or bad text give 0.</summary>
        public static decimal ConvertTodecimal(object value)
        {
            if (value == null || value == DBNull.Value)
                return 0;
            if (value is decimal)
                return (decimal)value;
            if (value is IConvertible && !(value is string))
                return Convert.ToDecimal(value);
            decimal d;
            string s = value.ToString().Trim();
            if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)
                || decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }

        public static decimal ToDecimal(object value) { return ConvertTodecimal(value); }
        public static decimal ParseDecimal(object value) { return ConvertTodecimal(value); }
        public static decimal GetDecimal(object value) { return ConvertTodecimal(value); }
        public static decimal MathDecimal(object value) { return ConvertTodecimal(value); }
        public static decimal ConvertDecimal(object value) { return ConvertTodecimal(value); }
        public static decimal ConvertStringToDecimal(object value) { return ConvertTodecimal(value); }

        public static decimal ToDecimal(object value, decimal replacement)
        {
            return DataRow_Null(value) ? replacement : ConvertTodecimal(value);
        }

        public static decimal ConvertToDecimal(object value, decimal replacement)
        {
            return ToDecimal(value, replacement);
        }

        public static int ConvertToInt(object value)
        {
            return (int)Math.Round(ConvertTodecimal(value));
        }

        public static int ConvertObjToInt(object value) { return ConvertToInt(value); }
        public static int ConvertToInteger(object value) { return ConvertToInt(value); }
        public static int ToInt32(object value) { return ConvertToInt(value); }
        public static int ParseInt(object value) { return ConvertToInt(value); }

        /// <summary>Sets a decimal to 0 (the variable is reset before a new sum).</summary>
        public static void INITDECIMAL(ref decimal value)
        {
            value = 0;
        }

        public static void Init(ref decimal value) { value = 0; }
        public static void Init(ref string value) { value = string.Empty; }
        public static void Init(ref int value) { value = 0; }
        public static void SetZero(ref decimal value) { value = 0; }
        public static void SetValueDecimal(ref decimal value) { value = 0; }

        public static decimal SetZero(object value)
        {
            return DataRow_Null(value) ? 0 : ConvertTodecimal(value);
        }

        /// <summary>Replaces a negative amount by 0.</summary>
        public static void CleanValue(ref decimal value)
        {
            if (value < 0)
                value = 0;
        }

        public static string CastToString(object value) { return NVL(value); }
        public static string ToStr(object value) { return NVL(value); }
        public static string ToString(object value) { return NVL(value); }

        /// <summary>
        /// Joins the parts into one string; null and DBNull parts give nothing. One argument
        /// gives the value as text ("" for null).
        /// </summary>
        public static string ConvertToString(params object[] parts)
        {
            if (parts == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            foreach (object p in parts)
            {
                if (p != null && p != DBNull.Value)
                    sb.Append(p.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// An amount with the given decimal and thousands separators, with as many decimals as
        /// it has.
        /// </summary>
        public static string ConvertToString(decimal value, string decimalSymbol, string thousandSymbol)
        {
            string s = value.ToString("#,##0.##########", CultureInfo.InvariantCulture);
            return ReplaceSeparators(s, decimalSymbol, thousandSymbol);
        }

        /// <summary>An amount with the given separators and number of decimals.</summary>
        public static string ConvertToString(decimal value, string decimalSymbol, string thousandSymbol, int decimals)
        {
            string s = value.ToString("#,##0" + (decimals > 0 ? "." + new string('0', decimals) : ""), CultureInfo.InvariantCulture);
            return ReplaceSeparators(s, decimalSymbol, thousandSymbol);
        }

        private static string ReplaceSeparators(string s, string decimalSymbol, string thousandSymbol)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == ',')
                    sb.Append(thousandSymbol);
                else if (c == '.')
                    sb.Append(decimalSymbol);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>An amount in the number format of culture (grouped, its decimals kept).</summary>
        public static string ConvertToString2(decimal value, CultureInfo culture)
        {
            return value.ToString("#,##0.##########", culture);
        }

        /// <summary>A number as two digits at least: 5 gives "05".</summary>
        public static string Number2String(int number)
        {
            return number.ToString("00");
        }

        public static string Number2String(decimal number)
        {
            return Number2String((int)number);
        }

        #endregion

        #region Rounding

        /// <summary>Rounds half away from zero to the given number of decimals.</summary>
        public static decimal Round(this decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        public static decimal Round(decimal value)
        {
            return Round(value, 0);
        }

        /// <summary>Rounds a double half away from zero to a whole number.</summary>
        public static double Round(double value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public static decimal Round(object value, int decimals)
        {
            return Round(ConvertTodecimal(value), decimals);
        }

        public static decimal MathRoundDecimal(decimal value, int decimals)
        {
            return Round(value, decimals);
        }

        /// <summary>Rounds to the given decimals and returns it as a whole number when it is one.</summary>
        public static decimal MathRoundInteger(decimal value, int decimals)
        {
            return Round(value, decimals);
        }

        /// <summary>Rounds to the nearest half (0, 0.5, 1, ...).</summary>
        public static decimal Round_05(decimal value)
        {
            return Math.Round(value * 2, MidpointRounding.AwayFromZero) / 2;
        }

        /// <summary>Rounds a number of hours to whole minutes.</summary>
        public static void RoundTime(ref decimal hours)
        {
            hours = Math.Round(hours * 60, MidpointRounding.AwayFromZero) / 60;
        }

        public static decimal AddDecimal(decimal a, decimal b) { return a + b; }
        public static decimal SubDecimal(decimal a, decimal b) { return a - b; }
        public static decimal Plus(decimal a, decimal b) { return a + b; }
        public static decimal Add(decimal a, decimal b) { return a + b; }

        public static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        #endregion

        #region Encryption

        /// <summary>
        /// Encrypts a password or setting for storage: TripleDES (ECB, PKCS7) with the MD5 hash
        /// of GARRERIAConstant.AppCode as key, over the UTF-8 text, as Base64. The same text
        /// always gives the same result, so stored values can be compared in encrypted form.
        /// </summary>
        public static string Encrypt(string text)
        {
            if (text == null)
                text = string.Empty;
            using (TripleDES des = CreateCipher())
            using (ICryptoTransform t = des.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>Reverses Encrypt; an empty value stays empty.</summary>
        public static string Decrypt(string text)
        {
            if (text == null || text.Trim() == string.Empty)
                return string.Empty;
            using (TripleDES des = CreateCipher())
            using (ICryptoTransform t = des.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(text.Trim());
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DecryptString(string text)
        {
            return Decrypt(text);
        }

        private static TripleDES CreateCipher()
        {
            TripleDES des = TripleDES.Create();
            using (MD5 md5 = MD5.Create())
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(GARRERIAConstant.AppCode));
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }

        public static string HmacSHA256(string message, string key)
        {
            using (HMACSHA256 h = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                byte[] hash = h.ComputeHash(Encoding.UTF8.GetBytes(message));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public static string Base64Decode(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        /// <summary>A six-digit one-time code.</summary>
        public static string GenerateOTP()
        {
            byte[] b = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(b);
            return (BitConverter.ToUInt32(b, 0) % 1000000).ToString("000000");
        }

        #endregion

        #region Users

        /// <summary>True when the logged-in user's group is one of GARRERIAConstant.AdminGroups.</summary>
        public static bool IsAdmin(GARRERIAMainBase ftsmain)
        {
            return ftsmain != null && ftsmain.UserInfo != null
                && InListAbsolute(ftsmain.UserInfo.UserGroupID, GARRERIAConstant.AdminGroups);
        }

        #endregion

        #region Files and paths

        /// <summary>The program's folder, ending with a separator.</summary>
        public static string GetPathName()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;
            return path;
        }

        public static string GetPathNameWeb()
        {
            return GetPathName();
        }

        /// <summary>A path written with Windows separators, made usable on this system.</summary>
        private static string LocalPath(string path)
        {
            if (path == null || Path.DirectorySeparatorChar == '\\')
                return path;
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public static bool FileExists(this string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(LocalPath(path));
        }

        /// <summary>Deletes the file when it is there.</summary>
        public static void FileDelete(this string path)
        {
            if (FileExists(path))
                File.Delete(LocalPath(path));
        }

        /// <summary>Copies the file, replacing the target.</summary>
        public static void FileCopy(string source, string target)
        {
            File.Copy(LocalPath(source), LocalPath(target), true);
        }

        /// <summary>A new file name in the temporary folder with the given extension.</summary>
        public static string GetTempFilePathWithExtension(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + "." + (extension ?? string.Empty).TrimStart('.'));
        }

        /// <summary>Writes content to folder/fileName, making the folder when needed.</summary>
        public static void CreateFile(string folder, string fileName, string content)
        {
            folder = LocalPath(folder);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, fileName), content);
        }

        /// <summary>folder/name_suffix.extension.</summary>
        public static string CreateFilePath(string folder, string suffix, string name, string extension)
        {
            return Path.Combine(LocalPath(folder), name + "_" + suffix + "." + extension.TrimStart('.'));
        }

        #endregion
    }
}

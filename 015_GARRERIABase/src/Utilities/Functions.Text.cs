using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace GARRERIA.Base.Utilities
{
    /// <summary>
    /// Text helpers of Functions: joining and formatting SQL text, Vietnamese text, colours,
    /// phone numbers and mail addresses.
    /// </summary>
    public static partial class Functions
    {
        #region Joining and formatting

        /// <summary>Joins the parts (null parts give nothing).</summary>
        public static string BuildString(params string[] parts) { return string.Concat(parts); }
        public static string StringJoin(params string[] parts) { return string.Concat(parts); }
        public static string StringAppend(params string[] parts) { return string.Concat(parts); }
        public static string Concatenate(params string[] parts) { return string.Concat(parts); }
        public static string ConcatString(params string[] parts) { return string.Concat(parts); }
        public static string Build(params string[] parts) { return string.Concat(parts); }
        public static string PopulateSql(params string[] parts) { return string.Concat(parts); }
        public static string GetStringConcat(params string[] parts) { return string.Concat(parts); }
        public static string BuildQueryString(params string[] parts) { return string.Concat(parts); }
        public static string StringAdd(params string[] parts) { return string.Concat(parts); }
        public static string AddString(string text, string part) { return text + " " + part; }
        public static string JoinString(params string[] parts) { return string.Concat(parts); }

        /// <summary>Joins the parts; ConvertToString's form for strings.</summary>
        public static string GetString(params object[] parts) { return ConvertToString(parts); }

        /// <summary>string.Format over the arguments.</summary>
        public static string Format(string format, params object[] args) { return string.Format(format, args); }
        public static string String_Format(string format, params object[] args) { return string.Format(format, args); }
        public static string StringFormat(string format, params object[] args) { return args.Length == 0 ? format : string.Format(format, args); }
        public static string TrueFormat(string format, params object[] args) { return args.Length == 0 ? format : string.Format(format, args); }
        public static string BuildSqlCommand(string format, params object[] args) { return string.Format(format, args); }
        public static string InsertPara(string format, object[] args) { return string.Format(format, args); }
        public static string GetRes(string format, object arg, string text) { return text.Replace("{0}", string.Format(format, arg)); }

        /// <summary>
        /// Text put together from parts: a composite format ("{0}") filled with the other parts,
        /// otherwise the parts joined.
        /// </summary>
        public static string SQLExecute(params string[] parts)
        {
            if (parts.Length > 1 && parts[0] != null && parts[0].Contains("{0}"))
            {
                string[] args = new string[parts.Length - 1];
                Array.Copy(parts, 1, args, 0, args.Length);
                return string.Format(parts[0], args);
            }
            return string.Concat(parts);
        }

        /// <summary>Joins the parts, a format filled when the first holds one ("{0}").</summary>
        public static string BindParams(params string[] parts) { return SQLExecute(parts); }

        /// <summary>list + separator + item, or item alone when list is empty.</summary>
        public static string ConnectString(string list, string item, string separator)
        {
            return string.IsNullOrEmpty(list) ? item : list + separator + item;
        }

        /// <summary>list + "." + item, or item alone when list is empty (module lists).</summary>
        public static string AddStingNotNULLDot(string list, string item)
        {
            return ConnectString(list, item, ".");
        }

        /// <summary>The text between the two quotes: AddQuote(x, "'", y) gives x + 'y'.</summary>
        public static string AddQuote(string text, string quote, string value)
        {
            return text + quote + value + quote;
        }

        public static string Left(string text, int length)
        {
            return text == null ? string.Empty : text.Length <= length ? text : text.Substring(0, length);
        }

        public static string StringLeft(string text, int length) { return Left(text, length); }

        public static string[] Split(string text)
        {
            return ParseString(text);
        }

        /// <summary>Replaces each tag by its value: ReplaceString(text, tag, value) or pairs in one array.</summary>
        public static string ReplaceString(string text, string tag, string value)
        {
            return text.Replace(tag, value);
        }

        public static string ReplaceString(string text, string[] pairs)
        {
            for (int i = 0; i + 1 < pairs.Length; i += 2)
                text = text.Replace(pairs[i], pairs[i + 1]);
            return text;
        }

        public static string Replace(string text, string tag, string value) { return text.Replace(tag, value); }
        public static string StringReplace(string text, string tag, string value) { return text.Replace(tag, value); }

        /// <summary>Removes the tag from the text.</summary>
        public static string StringReplace(string text, string tag) { return text.Replace(tag, string.Empty); }

        /// <summary>Replaces the tag by its value (the tag stays when value is empty).</summary>
        public static string FastTags(string text, string tag, string value)
        {
            return string.IsNullOrEmpty(value) ? text : text.Replace(tag, value);
        }

        /// <summary>Replaces the parameter @name of the SQL text by the given text.</summary>
        public static string ReplaceParameter(string sql, string name, string value)
        {
            return sql.Replace("@" + name, value);
        }

        /// <summary>The text in single quotes for SQL, quotes doubled; quote "''" asks for quoting.</summary>
        public static string StringToStringDB(string value, string quote)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        #endregion

        #region SQL clauses

        /// <summary>sql + " AND " when sql already holds a condition.</summary>
        public static string Query_Add_And(string sql)
        {
            return StringIsEmpty(sql) ? string.Empty : sql + " AND ";
        }

        /// <summary>Joins two conditions with AND (an empty one is left out).</summary>
        public static string StringAnd(string condition1, string condition2)
        {
            if (StringIsEmpty(condition1))
                return condition2;
            if (StringIsEmpty(condition2))
                return condition1;
            return condition1 + " AND " + condition2;
        }

        /// <summary>sql + " " + keyword + " " + condition when there is a condition.</summary>
        public static string StringFormatSQL(string sql, string keyword, string condition)
        {
            return StringIsEmpty(condition) ? sql : sql + " " + keyword + " " + condition;
        }

        public static string BuildSQLString(string sql, string tablename, string condition)
        {
            return StringIsEmpty(condition) ? sql : sql + " AND " + condition;
        }

        /// <summary>Adds a condition to the WHERE clause of a query (WHERE when it has none).</summary>
        public static string AddWhereClause(string sql, string condition)
        {
            if (StringIsEmpty(condition))
                return sql;
            return sql + (Regex.IsMatch(sql, @"\bWHERE\b", RegexOptions.IgnoreCase) ? " AND " : " WHERE ") + condition;
        }

        public static string AddOrderByClause(string sql, string fields)
        {
            return sql + " ORDER BY " + fields;
        }

        /// <summary>where + " AND field IN list" (the list is a quoted SQL list).</summary>
        public static string BuildStringSqlCommandWhere(string where, string field, string list)
        {
            return StringAnd(where, field + " IN " + list);
        }

        /// <summary>sql + " AND field IN list".</summary>
        public static string Add_Condition(string sql, string field, string list)
        {
            return sql + " AND " + field + " IN " + list;
        }

        /// <summary>
        /// Adds "op field = 'value'" to the query (op AND by default); with two arguments the
        /// condition replaces the tag.
        /// </summary>
        public static string AddQueryCondition(string sql, string field, string value, string op)
        {
            return sql + " " + op + " " + field + " = '" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        public static string AddQueryCondition(string sql, string field, string condition)
        {
            return StringIsEmpty(condition) ? sql : sql + " AND " + condition;
        }

        public static string AddQueryCondition(string tag, string condition)
        {
            return StringIsEmpty(condition) ? string.Empty : condition;
        }

        /// <summary>"field = 'value'" for a DataView filter or WHERE clause.</summary>
        public static string KeyFilter(string field, object unused, object value)
        {
            return field + " = '" + NVL(value).Replace("'", "''") + "'";
        }

        /// <summary>"field IN ('a','b',...)".</summary>
        public static string GetSqlIN(string field, params string[] values)
        {
            return field + " IN " + PopulateString(string.Join(",", values));
        }

        /// <summary>The condition in brackets: "(" + condition + ")".</summary>
        public static string SQLInCondition(string condition)
        {
            return "(" + condition + ")";
        }

        /// <summary>"field = 'value'" selecting a code of the given column (both quoted).</summary>
        public static string MakeSqlSelect(string field, string value, string column)
        {
            return column + " = '" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>The conditions joined with AND.</summary>
        public static string MakeWhereClause(string[] conditions)
        {
            List<string> list = new List<string>();
            foreach (string c in conditions)
            {
                if (!StringIsEmpty(c))
                    list.Add(c);
            }
            return string.Join(" AND ", list.ToArray());
        }

        /// <summary>Fills {0} with field and {1} with value (the rest unused).</summary>
        public static string GetSqlString(string format, params string[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>Fills {0} and {1} of the format with field and parameter name.</summary>
        public static string BindParameter(string format, string field, string unused, string parameter)
        {
            return string.Format(format, field, parameter);
        }

        /// <summary>"SELECT * FROM table WHERE PR_KEY = value".</summary>
        public static string BuildSelectCommand(string tablename, string prkey)
        {
            return "SELECT * FROM " + tablename + " WHERE PR_KEY = '" + (prkey ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>" AND field [NOT] IN (values)" for the given values.</summary>
        public static string CheckArray(object unused, bool inlist, string field, params string[] values)
        {
            return " AND " + field + (inlist ? " IN (" : " NOT IN (") + string.Join(",", values) + ")";
        }

        /// <summary>
        /// True when the text is a plain SELECT statement (no statement that changes data).
        /// </summary>
        public static bool CheckSyntaxSelectSQL(string sql)
        {
            if (StringIsEmpty(sql))
                return false;
            string s = sql.Trim();
            return s.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)
                && !Regex.IsMatch(s, @"\b(INSERT|UPDATE|DELETE|DROP|ALTER|CREATE|EXEC|EXECUTE|TRUNCATE|MERGE)\b", RegexOptions.IgnoreCase);
        }

        /// <summary>An identity card number: 9 digits (old card) or 12 digits (citizen card).</summary>
        public static bool Is_Identity(GARRERIA.Base.Systems.GARRERIAMainBase ftsmain, string idno)
        {
            return !string.IsNullOrEmpty(idno) && Regex.IsMatch(idno.Trim(), @"^(\d{9}|\d{12})$");
        }

        /// <summary>True when userId is one of the users of the comma list.</summary>
        public static bool CheckUserExist(string userList, string userId)
        {
            return InListAbsolute(userId, userList);
        }

        /// <summary>"SELECT fields FROM table WHERE idField = parameter".</summary>
        public static string SQLstringSelectByID(string fields, string idField, string table, string parameter)
        {
            return "SELECT " + fields + " FROM " + table + " WHERE " + idField + " = " + parameter;
        }

        #endregion

        #region Vietnamese text and names

        private const string VnSigned = "àáạảãâầấậẩẫăằắặẳẵèéẹẻẽêềếệểễìíịỉĩòóọỏõôồốộổỗơờớợởỡùúụủũưừứựửữỳýỵỷỹđÀÁẠẢÃÂẦẤẬẨẪĂẰẮẶẲẴÈÉẸẺẼÊỀẾỆỂỄÌÍỊỈĨÒÓỌỎÕÔỒỐỘỔỖƠỜỚỢỞỠÙÚỤỦŨƯỪỨỰỬỮỲÝỴỶỸĐ";
        private const string VnPlain = "aaaaaaaaaaaaaaaaaeeeeeeeeeeeiiiiiooooooooooooooooouuuuuuuuuuuyyyyydAAAAAAAAAAAAAAAAAEEEEEEEEEEEIIIIIOOOOOOOOOOOOOOOOOUUUUUUUUUUUYYYYYD";

        /// <summary>Vietnamese text without its accents ("Nguyễn Văn A" gives "Nguyen Van A").</summary>
        public static string ConvertStringVNtoEN(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            StringBuilder sb = new StringBuilder(text.Normalize(NormalizationForm.FormC));
            for (int i = 0; i < sb.Length; i++)
            {
                int k = VnSigned.IndexOf(sb[i]);
                if (k >= 0)
                    sb[i] = VnPlain[k];
            }
            return sb.ToString();
        }

        public static string Unicode2NoSign(string text)
        {
            return ConvertStringVNtoEN(text);
        }

        /// <summary>True when the text holds a Vietnamese accented letter.</summary>
        public static bool IsTiengViet(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            foreach (char c in text.Normalize(NormalizationForm.FormC))
            {
                if (VnSigned.IndexOf(c) >= 0)
                    return true;
            }
            return false;
        }

        /// <summary>A full name with single spaces and each word capitalized.</summary>
        public static string CorrectFullName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return string.Empty;
            string[] words = name.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < words.Length; i++)
                words[i] = char.ToUpper(words[i][0]) + words[i].Substring(1).ToLower();
            return string.Join(" ", words);
        }

        /// <summary>Splits a Vietnamese full name: the last word is the first name, the rest the last name.</summary>
        public static void Split_First_Last_Name(string fullname, out string firstname, out string lastname)
        {
            string name = (fullname ?? string.Empty).Trim();
            int k = name.LastIndexOf(' ');
            firstname = k < 0 ? name : name.Substring(k + 1);
            lastname = k < 0 ? string.Empty : name.Substring(0, k).Trim();
        }

        /// <summary>The digits of the text.</summary>
        public static string GetNumbers(string text)
        {
            return Regex.Replace(text ?? string.Empty, @"\D", string.Empty);
        }

        public static bool IsMatch(string text, string pattern)
        {
            return Regex.IsMatch(text ?? string.Empty, pattern);
        }

        /// <summary>A phone number: digits (a leading + allowed), 9 to 15 of them.</summary>
        public static bool Is_Phone(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text.Trim(), @"^\+?\d{9,15}$");
        }

        /// <summary>A mail address (name@domain.tld).</summary>
        public static bool Is_Mail(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>A tax code: 10 digits, or 10 digits, "-" and 3 digits.</summary>
        public static bool CheckTaxCode(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text.Trim(), @"^\d{10}(-\d{3})?$");
        }

        /// <summary>A code of letters, digits, "_", "-" and "." only.</summary>
        public static bool Check_Format_String(string text, string fieldname)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[A-Za-z0-9_.\-]+$");
        }

        /// <summary>A roman numeral (1 to 3999).</summary>
        public static string ToRoman(int number)
        {
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                while (number >= values[i])
                {
                    sb.Append(numerals[i]);
                    number -= values[i];
                }
            }
            return sb.ToString();
        }

        #endregion

        #region Colours

        /// <summary>
        /// A colour stored as text: a name ("Red"), "#RRGGBB", or a number (the ARGB value);
        /// empty text gives Color.Empty.
        /// </summary>
        public static Color String2Color(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim() == string.Empty)
                return Color.Empty;
            text = text.Trim();
            int argb;
            if (text.StartsWith("#"))
                return ColorTranslator.FromHtml(text);
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out argb))
                return Color.FromArgb(argb);
            return Color.FromName(text);
        }

        public static Color String2Color(object value)
        {
            return String2Color(NVL(value));
        }

        /// <summary>A colour stored as a BGR number (the Win32 COLORREF form).</summary>
        public static Color String2ColorBGR(string text)
        {
            int bgr;
            if (!int.TryParse((text ?? string.Empty).Trim(), out bgr))
                return String2Color(text);
            return Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
        }

        /// <summary>The text String2Color reads back (the ARGB value).</summary>
        public static string Color2String(Color color)
        {
            return color.ToArgb().ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}

using System;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The text checks the employee enroll and asset classes use.</summary>
    internal static class StringUtil
    {
        public const string COLON = ":";
        public const string SEMI_COLON = ";";

        public static bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsEquals(string a, string b)
        {
            return string.Equals(a, b);
        }

        public static bool IsTypeOf(Type type, Type expected)
        {
            return type == expected;
        }

        /// <summary>Whether value is one of the comma-separated items of list.</summary>
        public static bool ExistInStringList(string value, string list)
        {
            return (list ?? string.Empty).Split(',').Select(s => s.Trim()).Contains((value ?? string.Empty).Trim());
        }

        /// <summary>list + "," + item; an empty list gives ",item" (the caller drops the first character).</summary>
        public static string CombineStringWithComma(string list, string item)
        {
            return string.Concat(list, ",", item);
        }
    }
}

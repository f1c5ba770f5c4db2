// Text helpers that the payroll classes call as StringUtils.X.
using System;

namespace GARRERIA.HRMBusiness.PR
{
    internal static class StringUtils
    {
        public static string Concat(params string[] values) { return string.Concat(values); }

        public static string Replace(string value, string oldValue, string newValue) { return value.Replace(oldValue, newValue); }

        /// <summary>A key made of a text and a part (e.g. a resource key from its prefix and a
        /// constant).</summary>
        public static string CReplace(string value, string part) { return string.Concat(value, part); }

        public static string Format1(string format, object arg) { return string.Format(format, arg); }

        /// <summary>True when value is null or equals the given empty value.</summary>
        public static bool IsNullOrEmpty(string value, string emptyValue) { return value == null || value == emptyValue; }

        public static bool IsStringNullOrEmpty(string value, string emptyValue) { return IsNullOrEmpty(value, emptyValue); }

        /// <summary>Compares two texts without regard to case.</summary>
        public static bool IsStringSameText(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
    }
}

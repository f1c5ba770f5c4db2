// Text and time helpers that the time-keeping classes call as Globals.X.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Globals
    {
        /// <summary>Appends value to list with the separator between, or returns value when list is empty.</summary>
        public static string GetString(string list, string separator, string value)
        {
            return string.IsNullOrEmpty(list) ? value : list + separator + value;
        }

        /// <summary>True when value is null or equals the given empty value.</summary>
        public static bool IsNull(string value, string emptyValue)
        {
            return value == null || value == emptyValue;
        }

        public static bool IsEqual(string a, string b) { return string.Equals(a, b); }

        public static TimeSpan GetTimeSpan(DateTime a, DateTime b) { return a - b; }
    }
}

// Text and time helpers that the time-keeping classes call as Globals.X.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Globals
    {
        /// <summary>The parts joined in order (Hr_Shift_Plan_V3 builds its SQL and lists with two to four parts).</summary>
        public static string GetString(params string[] parts)
        {
            return string.Concat(parts);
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

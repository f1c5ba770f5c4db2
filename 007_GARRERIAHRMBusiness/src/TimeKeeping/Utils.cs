// Value helpers that the time-keeping classes call as Utils.X.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static class Utils
    {
        // A decimal or TimeSpan has no empty value: the value stays as it is.
        public static void ConvertValueEmptyForDecimal(ref decimal value) { }
        public static void ConvertValueEmptyForTimeSpan(ref TimeSpan value) { }

        public static void TryParse(out decimal value) { value = decimal.Zero; }

        public static bool IsLessThan(decimal a, decimal b) { return a < b; }

        public static int ObjToInt32(object value) { return Convert.ToInt32(value); }

        public static bool Compare(string a, string b) { return string.Equals(a, b); }

        /// <summary>Adds text to the message collected so far.</summary>
        public static string ProcessMessage(string message, string text) { return string.Concat(message, text); }
    }
}

// The helpers that the PR classes call as Tools.X (a class of this folder: from here the name
// Tools would otherwise mean the namespace GARRERIA.Tools, which holds none of them), and the
// GARRERIA.Tools.SecretCode / GARRERIA.Tools.Classes.Class_Math that only this folder calls.
// Written from their callers.
using System;

namespace GARRERIA.HRMBusiness.PR
{
    internal static class Tools
    {
        /// <summary>The parts joined into one text.</summary>
        internal static string Concat(params string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>True when the first date is later than the second (Pr_Employee_Salary_New
        /// waits until the first has passed).</summary>
        internal static bool CompareDates(DateTime first, DateTime second)
        {
            return first > second;
        }

        internal static class NString
        {
            internal static string BuildString(string[] parts)
            {
                return string.Concat(parts);
            }

            internal static string Replace(string text, string oldValue, string newValue)
            {
                return string.IsNullOrEmpty(oldValue) ? text : text.Replace(oldValue, newValue);
            }
        }

        internal static class Conversion
        {
            /// <summary>A setting's value as a number; 0 when it is empty or not a number.</summary>
            internal static int ToInt(object value)
            {
                int result;
                return value != null && int.TryParse(Convert.ToString(value), out result) ? result : 0;
            }
        }
    }
}

namespace GARRERIA.Tools
{
    internal static class SecretCode
    {
        /// <summary>The stamp text of a row change: the given parts one after the other.</summary>
        internal static string AddLetterString(string[] parts)
        {
            return string.Concat(parts);
        }
    }
}

namespace GARRERIA.Tools.Classes
{
    internal static class Class_Math
    {
        /// <summary>The value rounded to the given number of decimals.</summary>
        internal static decimal Round(decimal value, decimal decimals)
        {
            return Math.Round(value, (int)decimals);
        }
    }
}

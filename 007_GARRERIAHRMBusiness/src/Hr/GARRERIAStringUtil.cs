using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The text steps the priority and uniform classes use.</summary>
    internal static class GARRERIAStringUtil
    {
        public static bool IsEqual(string a, string b) { return string.Equals(a, b); }

        public static bool IsEmpty(string value) { return string.IsNullOrEmpty(value); }

        /// <summary>Whether value is one of the comma-separated items of list.</summary>
        public static bool In(string value, string list)
        {
            return (list ?? string.Empty).Split(',').Select(s => s.Trim()).Contains((value ?? string.Empty).Trim());
        }

        public static string BuildSQLString(string[] parts) { return string.Concat(parts); }

        /// <summary>
        /// The recursive organization query filled with the parameters; its template is not in the
        /// source tree, so the query reads as empty.
        /// </summary>
        public static string Format(string[] parameters) { return string.Empty; }
    }
}

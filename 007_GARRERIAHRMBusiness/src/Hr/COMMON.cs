using System;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The SQL steps the labour-plan class loads its rows with.</summary>
    internal static class COMMON
    {
        /// <summary>Whether the column is the table's key; no key list is kept here, so no column is.</summary>
        public static bool IsPK(string tableName, string columnName)
        {
            return false;
        }

        /// <summary>text with every oldValue replaced by newValue.</summary>
        public static string ReplaceString(string text, string oldValue, string newValue)
        {
            return text.Replace(oldValue, newValue);
        }

        public static string[] GetParams(int count)
        {
            return Enumerable.Repeat(string.Empty, count).ToArray();
        }

        public static string ConvertDateTimeSQL(DateTime value)
        {
            return "'" + value.ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        /// <summary>
        /// The labour-plan query filled with the parameters; its text is not in the source tree, so
        /// the command reads as empty.
        /// </summary>
        public static string GetCommand(string[] parameters)
        {
            return string.Empty;
        }
    }
}

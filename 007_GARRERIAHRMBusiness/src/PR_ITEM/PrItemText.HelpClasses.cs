// Query steps Pr_Qty_Item_Plan.cs calls as HelpTable.X, HelpString.X and GARRERIAHelpClass.X, and
// Pr_Item_Step.cs as StringExtension.FormatWith.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static class HelpTable
    {
        /// <summary>The filter of a lookup load that takes every row.</summary>
        internal static string GetDmTableIndex()
        {
            return "1 = 1";
        }
    }

    internal static class HelpString
    {
        internal static string[] GetArrayCommand(int size)
        {
            return new string[size];
        }

        /// <summary>SELECT parts[0] FROM parts[1] followed by the remaining parts (condition text and parameter names).</summary>
        internal static string GetCommonSelectFieldsStore(string[] parts)
        {
            string[] tail = new string[parts.Length - 2];
            System.Array.Copy(parts, 2, tail, 0, tail.Length);
            return string.Concat("SELECT ", parts[0], " FROM ", parts[1], string.Concat(tail));
        }

        /// <summary>The rows of table whose ID is in the list (a quoted, comma separated list).</summary>
        internal static string GetSqlCommonSelectFieldsStore(string table, string idList)
        {
            return string.Concat("SELECT * FROM ", table, " WHERE ID IN (", string.IsNullOrEmpty(idList) ? "''" : idList, ")");
        }
    }

    internal class GARRERIAHelpClass
    {
        /// <summary>SELECT fields FROM table followed by the tail (an ORDER BY or WHERE part).</summary>
        internal string GetSqlCommonSelectFieldsStore(string fields, string table, string tail)
        {
            return string.Concat("SELECT ", fields, " FROM ", table, tail);
        }
    }

    internal static class StringExtension
    {
        internal static string FormatWith(string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}

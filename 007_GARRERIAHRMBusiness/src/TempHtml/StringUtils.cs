using System.Text.RegularExpressions;
using GARRERIA.Base.Utilities;

// Text steps Rpt_As_Asset_Rq.cs calls as StringUtils.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
    internal static class StringUtils
    {
        /// <summary>
        /// Adds the condition to the query's WHERE clause with its @parameter written as the value
        /// (type "String": a quoted text), so the command needs no parameter bound.
        /// </summary>
        internal static string CancatStringByCondittionSql(string sql, string condition, string value, string type)
        {
            string literal = type == "String" ? "N'" + (value ?? string.Empty).Replace("'", "''") + "'" : value;
            return Functions.AddWhereClause(sql, Regex.Replace(condition, @"@\w+", m => literal));
        }

        internal static string ConcatString(string[] parts)
        {
            return string.Concat(parts);
        }
    }
}

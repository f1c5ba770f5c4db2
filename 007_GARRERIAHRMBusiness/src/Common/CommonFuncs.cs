using System.Text.RegularExpressions;

// The query step Sys_Authen_Fido.cs calls as GARRERIA.Base.Classes.CommonFuncs.Merge: "Merge is
// trusted to place each clause in its proper position inside the query".
namespace GARRERIA.Base.Classes
{
    internal static class CommonFuncs
    {
        /// <summary>
        /// Adds the clause to the query where it belongs: a WHERE clause before an ORDER BY the query
        /// has (joined with AND when the query has its WHERE already), any other clause at the end.
        /// </summary>
        internal static string Merge(string sql, string clause)
        {
            string trimmedClause = clause.Trim();
            if (!Regex.IsMatch(trimmedClause, @"^WHERE\b", RegexOptions.IgnoreCase))
                return sql + " " + trimmedClause;
            Match order = Regex.Match(sql, @"\bORDER\s+BY\b", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
            string head = order.Success ? sql.Substring(0, order.Index) : sql;
            string tail = order.Success ? " " + sql.Substring(order.Index) : string.Empty;
            if (Regex.IsMatch(head, @"\bWHERE\b", RegexOptions.IgnoreCase))
                trimmedClause = "AND" + trimmedClause.Substring(5);
            return head.TrimEnd() + " " + trimmedClause + tail;
        }
    }
}

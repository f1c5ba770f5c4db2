// Dm_Project_Employee.cs adds its conditions to its SELECT text with CompleteScript.CompleteSelectScript: the
// condition goes before the ORDER BY, after WHERE, or after AND when the text has a WHERE already.
namespace GARRERIA.HRMBusiness.HR.Certification
{
    internal static class CompleteScript
    {
        public static string CompleteSelectScript(string sql, string condition)
        {
            int order = sql.IndexOf("order by", System.StringComparison.OrdinalIgnoreCase);
            string head = order >= 0 ? sql.Substring(0, order) : sql;
            string tail = order >= 0 ? sql.Substring(order) : string.Empty;
            bool hasWhere = head.IndexOf(" where ", System.StringComparison.OrdinalIgnoreCase) >= 0;
            return head.TrimEnd() + (hasWhere ? " AND " : " WHERE ") + condition + " " + tail;
        }
    }
}

// Condition helpers that the HR classes call as SQLUtil.X on a SELECT text.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQLUtil
    {
        /// <summary>The condition after WHERE, or after AND when the text has a WHERE already.</summary>
        public static string AddWhere(string sql, string condition)
        {
            return sql + (sql.IndexOf(" where ", System.StringComparison.OrdinalIgnoreCase) >= 0 ? " AND " : " WHERE ") + condition;
        }

        /// <summary>column = value; type "S" writes the value as a quoted text, any other as it is.</summary>
        public static string AddCondition(string sql, string column, string value, string type)
        {
            string literal = type == "S" ? "N'" + value.Replace("'", "''") + "'" : value;
            return AddWhere(sql, column + " = " + literal);
        }
    }
}

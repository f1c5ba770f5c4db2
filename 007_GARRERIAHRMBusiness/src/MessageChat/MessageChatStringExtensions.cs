namespace GARRERIA.HRMBusiness.MessageChat
{
    /// <summary>The steps the message classes call on their SELECT text.</summary>
    internal static class MessageChatStringExtensions
    {
        /// <summary>The condition after WHERE, or after AND when the text has a WHERE already.</summary>
        public static string ConcatWhereCondition(this string sql, string condition)
        {
            return sql + (sql.IndexOf(" where ", System.StringComparison.OrdinalIgnoreCase) >= 0 ? " AND " : " WHERE ") + condition;
        }

        /// <summary>The column holding the value (a text filter: the value anywhere in the column).</summary>
        public static string ConcatWhereCondition(this string sql, string column, string value, string empty)
        {
            return sql.ConcatWhereCondition(column + " LIKE N'%" + value.Replace("'", "''") + "%'");
        }

        /// <summary>Ordered by the column, newest first.</summary>
        public static string ConcatOrderParameter(this string sql, string column) { return sql + " ORDER BY " + column + " DESC"; }

        /// <summary>The condition added with WHERE or AND.</summary>
        public static string AddWhereClause(this string sql, string condition) { return sql.ConcatWhereCondition(condition); }

        /// <summary>column = value, the value written as a quoted text.</summary>
        public static string AddWhereClause(this string sql, string column, string value, string prefix)
        {
            return sql.ConcatWhereCondition(column + " = N'" + value.Replace("'", "''") + "'");
        }
    }
}

// Text helpers that Dm_Send_Notification_Auto.cs and Dm_Reward.cs call as StringLib.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class StringLib
    {
        public static string StringConcat(params string[] parts) { return string.Concat(parts); }

        /// <summary>The condition column = @parameter (named as the column, without its table) added with WHERE or AND.</summary>
        public static string SQLConcatWhere(string sql, string column)
        {
            string parameter = column.Substring(column.LastIndexOf('.') + 1);
            return sql + (sql.IndexOf(" where ", System.StringComparison.OrdinalIgnoreCase) >= 0 ? " AND " : " WHERE ") + column + " = @" + parameter;
        }
    }
}

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>SQL and filter text helpers of the time sheet import.</summary>
    internal static class Utility
    {
        /// <summary>The SQL with its "~" placeholder replaced by the given condition.</summary>
        public static string ReplaceTilde(string sql, string condition)
        {
            return sql.Replace("~", condition);
        }

        /// <summary>A DataTable filter: the column is one of the comma separated values.</summary>
        public static string GetInInCondition(string column, string list)
        {
            return column + " IN " + GARRERIA.Base.Utilities.Functions.PopulateString(list);
        }
    }
}

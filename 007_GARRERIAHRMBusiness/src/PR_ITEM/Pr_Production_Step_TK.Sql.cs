// Steps Pr_Production_Step_TK.cs builds its query with: DataConstant.Date_Query(column) and sql.AddQuery(condition).
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static class DataConstant
    {
        /// <summary>column within the period LoadData binds as @DateWork .. @Day_End.</summary>
        internal static string Date_Query(string column)
        {
            return column + " BETWEEN @DateWork AND @Day_End";
        }
    }

    internal static class PrItemSqlExtensions
    {
        /// <summary>sql with the condition added after AND (the query has its WHERE already).</summary>
        internal static string AddQuery(this string sql, string condition)
        {
            return sql + " AND " + condition;
        }
    }
}

// SQL text steps that Evaluation_Plan_Ins_Emp.cs calls as SQL_SelectDateTime.X and sql.AddWhereClause(...),
// and Evaluation_MBO_Detail.cs as text.IsAssigned() and sql.ExtSqlAppendWhere(...).
namespace GARRERIA.HRMBusiness.EVALUATION
{
    internal static class SQL_SelectDateTime
    {
        /// <summary>Every column of table and the server's date and time under alias, with the filter after it.</summary>
        internal static string GetSqlStatement_SelectServerDateTimeWithAlias(string alias, string table, string filter)
        {
            return string.Concat("SELECT ", table, ".*, GETDATE() AS ", alias, " FROM ", table, " ", filter);
        }
    }

    internal static class EvaluationSqlExtensions
    {
        internal static string AddWhereClause(this string sql, string condition)
        {
            return sql.AddWhere(condition);
        }

        /// <summary>column op value added to the WHERE part; with quote the value is written as a text literal.</summary>
        internal static string AddWhereClause(this string sql, string column, string op, string value, bool quote)
        {
            return sql.AddWhere(string.Concat(column, " ", op, " ", quote ? "'" + value + "'" : value));
        }

        internal static bool IsAssigned(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        internal static string ExtSqlAppendWhere(this string sql, string condition)
        {
            return sql.AddWhere(condition);
        }
    }
}

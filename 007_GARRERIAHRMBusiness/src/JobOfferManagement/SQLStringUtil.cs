// The SQL text steps that Job_Tran_Config_Employee_Step.cs calls as SQLStringUtil.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static class SQLStringUtil
	{
		/// <summary>Adds the condition to the WHERE clause (AND when there is one already).</summary>
		internal static string UpdateWhereClause(string sql, string condition)
		{
			return GARRERIA.Base.Utilities.Functions.AddWhereClause(sql, condition);
		}

		/// <summary>Appends the ORDER BY clause, given with its keywords.</summary>
		internal static string UpdateOrderByClause(string sql, string orderBy)
		{
			return sql + " " + orderBy;
		}
	}
}

// Text steps that Hr_Emp_Kpi_New.UtilityMethods.cs, Hr_Employee_Qualification.cs and
// Hr_EmployeeContract_EvaluationNew.CountAllData.cs call as Utility.X, ObjectUtils.X and StringUtil.X, and the query steps of
// Hr_Employee_Contract_Evaluation_Detail.cs (sql.AddWhere, SQLAutoString.Trim).
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static class Utility
	{
		/// <summary>filter AND condition; an empty filter gives the condition alone.</summary>
		internal static string AppendFilterConditon(string filter, string condition)
		{
			return string.IsNullOrEmpty(filter) ? condition : string.Concat(filter, " AND ", condition);
		}
	}

	internal static class ObjectUtils
	{
		internal static string FormatCommand(string format, params object[] args)
		{
			return string.Format(format, args);
		}
	}

	internal static class StringUtil
	{
		internal static string Concat(params string[] values)
		{
			return string.Concat(values);
		}

		internal static bool IsEmpty(string value)
		{
			return string.IsNullOrEmpty(value);
		}
	}

	internal static class SystemVariables
	{
		public const string IsManageRecurited_FIELD_NAME = "IsManageRecurited";
	}

	internal static class SqlStringExtensions
	{
		/// <summary>
		/// sql with the condition added: after WHERE when sql has none yet, else after op.
		/// Without a condition the WHERE part is opened with one that holds for every row.
		/// </summary>
		internal static string AddWhere(this string sql, string condition = "1 = 1", string op = " AND ")
		{
			bool hasWhere = sql.IndexOf(" WHERE ", System.StringComparison.OrdinalIgnoreCase) >= 0;
			return string.Concat(sql, hasWhere ? op : " WHERE ", condition);
		}
	}

	internal static class SQLAutoString
	{
		internal static string Trim(string sql)
		{
			return sql.Trim();
		}
	}
}

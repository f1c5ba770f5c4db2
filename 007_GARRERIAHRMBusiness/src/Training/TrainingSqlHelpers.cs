// The SQL text steps and the user-group test that Hr_Employee_Stage.cs calls as SQLString.X and
// UserGroup.X; written from its callers.
using System;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Training
{
	internal static class SQLString
	{
		/// <summary>The select wrapped so that it gives the columns and no row.</summary>
		internal static string GetEmptyData(string select, string alias)
		{
			return "SELECT * FROM (" + select + ") " + alias + " WHERE 1 = 0";
		}

		/// <summary>A clause given with its keyword (WHERE, AND, ORDER BY) is appended as it is; a bare
		/// condition joins the WHERE clause.</summary>
		internal static string AddCondition(string sql, string clause)
		{
			string head = clause.TrimStart().ToUpperInvariant();
			if (head.StartsWith("WHERE ") || head.StartsWith("AND ") || head.StartsWith("ORDER BY"))
				return sql + " " + clause;
			return Functions.AddWhereClause(sql, clause);
		}

		/// <summary>The field limited to the values of the list (a bracketed SQL list).</summary>
		internal static string AddCondition(string sql, string field, string list)
		{
			return Functions.AddWhereClause(sql, field + " IN " + list);
		}
	}

	internal static class UserGroup
	{
		/// <summary>True when the user's group is the given one.</summary>
		internal static bool CheckUserGroup(string userGroupId, string group)
		{
			return string.Equals(userGroupId, group, StringComparison.OrdinalIgnoreCase);
		}
	}
}

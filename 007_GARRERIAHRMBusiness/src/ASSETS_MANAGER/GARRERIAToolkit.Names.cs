using System.Linq;

// SQL text steps that Asm_Assets_Maintenance_Plan.cs calls as GARRERIAToolkit.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class GARRERIAToolkit
	{
		/// <summary>Adds the non-empty conditions to sql: WHERE before the first, AND between them.</summary>
		internal static string JoinWhereClause(string sql, params string[] conditions)
		{
			foreach (string condition in conditions.Where(c => !string.IsNullOrEmpty(c)))
			{
				string trimmed = condition.Trim();
				bool hasWhere = sql.IndexOf(" WHERE ", System.StringComparison.OrdinalIgnoreCase) >= 0;
				if (trimmed.StartsWith("AND ", System.StringComparison.OrdinalIgnoreCase) || trimmed.StartsWith("OR ", System.StringComparison.OrdinalIgnoreCase))
					sql = hasWhere ? string.Concat(sql, " ", trimmed) : string.Concat(sql, " WHERE 1 = 1 ", trimmed);
				else
					sql = string.Concat(sql, hasWhere ? " AND " : " WHERE ", trimmed);
			}
			return sql;
		}

		/// <summary>column op value, as a condition.</summary>
		internal static string JoinColumnsValueClause(string column, string value, string op)
		{
			return string.Concat(column, " ", op, " ", value);
		}
	}
}

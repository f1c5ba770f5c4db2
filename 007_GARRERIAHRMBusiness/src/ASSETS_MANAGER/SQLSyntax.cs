using System;

// The statement steps that Asm_Mt_Config_Detail.cs calls as SQLSyntax.Select(table, fields),
// SQLSyntax.AppendWhereAnd(sql, condition) and SQLSyntax.IsNotTrue(field).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class SQLSyntax
	{
		internal static string Select(string tableName, string fields)
		{
			return string.Concat("SELECT ", fields, " FROM ", tableName);
		}

		/// <summary>The statement with the condition added: after WHERE when it has none yet, else after AND.</summary>
		internal static string AppendWhereAnd(string sql, string condition)
		{
			bool hasWhere = sql.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase) >= 0;
			return string.Concat(sql, hasWhere ? " AND " : " WHERE ", condition);
		}

		/// <summary>The condition that a flag column is not set (null or 0).</summary>
		internal static string IsNotTrue(string field)
		{
			return string.Concat("ISNULL(", field, ",0) = 0");
		}
	}
}

// Query steps that Mes_Po_Step.cs calls as GARRERIAFnc.StringHandle.FormatSQL.
namespace GARRERIA.HRMBusiness.MES
{
	internal static class GARRERIAFnc
	{
		internal static class StringHandle
		{
			/// <summary>The pieces of the query joined.</summary>
			internal static string FormatSQL(string[] parts)
			{
				return string.Concat(parts);
			}

			/// <summary>sql with the condition after WHERE, or after AND when sql has a WHERE already.</summary>
			internal static string FormatSQL(string sql, string condition)
			{
				bool hasWhere = sql.IndexOf(" WHERE ", System.StringComparison.OrdinalIgnoreCase) >= 0;
				return string.Concat(sql, hasWhere ? " AND " : " WHERE ", condition);
			}
		}
	}
}

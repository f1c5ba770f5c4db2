using System;

// The step that Dm_Asset_Item_Mapping.cs calls on its statement as sql.AddWhere(condition).
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static class SqlTextExtensions
	{
		/// <summary>The statement with the condition added: after WHERE when it has none yet, else after AND.</summary>
		internal static string AddWhere(this string sql, string condition)
		{
			bool hasWhere = sql.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase) >= 0;
			return string.Concat(sql, hasWhere ? " AND " : " WHERE ", condition);
		}
	}
}

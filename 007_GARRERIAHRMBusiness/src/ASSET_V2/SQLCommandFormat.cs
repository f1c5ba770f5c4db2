using System;

// The statement store that Dm_Asset_Accessory.cs calls as SQLCommandFormat.GetSQLString(templateName, condition[, clause]).
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static class SQLCommandFormat
	{
		/// <summary>The stored statement of a template with the caller's condition and clause after it. The stored
		/// templates are not in the tree, so only the caller's parts are given.</summary>
		internal static string GetSQLString(string templateName, object condition, params string[] clauses)
		{
			return string.Concat(Convert.ToString(condition), " ", string.Join(" ", clauses)).Trim();
		}
	}
}

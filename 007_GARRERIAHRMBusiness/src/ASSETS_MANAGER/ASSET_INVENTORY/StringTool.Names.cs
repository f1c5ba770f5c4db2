// Text steps that Asm_Asset_Rq_Vote_Inventory.cs calls as StringTool.X and sql.StringAppend(clause).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static class StringTool
	{
		/// <summary>The value is set: neither empty nor equal to the given empty value.</summary>
		internal static bool CheckValueString(string value, string emptyValue)
		{
			return !string.IsNullOrEmpty(value) && !string.Equals(value, emptyValue);
		}

		internal static string StringAppend(this string sql, string clause)
		{
			return string.Concat(sql, " ", clause);
		}
	}
}

// The text steps that Asm_Asset_Inventory_Report.cs calls as Global.SqlString(value) (a quoted SQL text
// literal) and Global.StringBuilder(parts) (the parts joined).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static class Global
	{
		internal static string SqlString(string value)
		{
			return string.Concat("N'", (value ?? string.Empty).Replace("'", "''"), "'");
		}

		internal static string StringBuilder(params string[] parts)
		{
			return string.Concat(parts);
		}
	}
}

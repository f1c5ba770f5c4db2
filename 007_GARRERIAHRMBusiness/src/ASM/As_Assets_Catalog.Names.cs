// Names that As_Assets_Maintenance_Plan.cs read as As_Assets_Catalog.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class As_Assets_Catalog
	{
		public const string TABLE_NAME = "As_Assets_Catalog";
		public static class Field
		{
			public const string ASSETS_CATALOG_ID = "ASSETS_CATALOG_ID";
			public const string CATALOG_NAME = "CATALOG_NAME";
		}
	}
}

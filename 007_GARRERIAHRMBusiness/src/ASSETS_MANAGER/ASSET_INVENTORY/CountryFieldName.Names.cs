// Names that Asm_Asset_Inventory.cs read as CountryFieldName.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class CountryFieldName
	{
		public const string COUNTRY_ID = "COUNTRY_ID";
		public const string COUNTRY_NAME = "COUNTRY_NAME";
		public const string PROVINCE_ID = "PROVINCE_ID";
		public const string PROVINCE_NAME = "PROVINCE_NAME";
	}
}

// Names that Asm_Asset_Rq_Detail.cs read as AS_ASSET_RQ_DETAIL.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class AS_ASSET_RQ_DETAIL
	{
		public const string FR_AS_ASSET_RQ_KEY = "FR_AS_ASSET_RQ_KEY";
		public const string ISACTIVE = "ISACTIVE";
		public const string KEY_ID = "KEY_ID";
	}
}

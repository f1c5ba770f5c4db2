// Names that As_Asset_Dep_Info.cs read as ModuleTable.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class ModuleTable
	{
		public const string ASSETS_DEP_DETAIL_TABLE = "ASSETS_DEP_DETAIL_TABLE";
		public const string ASSETS_DEP_INFO_TABLE = "ASSETS_DEP_INFO_TABLE";
		public const string ASSET_TABLE = "ASSET_TABLE";
		public const string PERIOD_FAC_TABLE = "PERIOD_FAC_TABLE";
		public const string STATUS_TABLE = "STATUS_TABLE";
	}
}

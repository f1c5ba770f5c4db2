// Names that As_Asset_Dep_Info.cs read as SqlInformation.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class SqlInformation
	{
		public const string All_As_Asset_Tran_By_TrunType = "All_As_Asset_Tran_By_TrunType";
		public const string As_Assets_Filter_By_GroupAssets = "As_Assets_Filter_By_GroupAssets";
	}
}

// Names that As_Asset_Dep_Info.cs read as SqlInformation.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class SqlInformation
	{
		public const string All_As_Asset_Tran_By_TrunType = "All_As_Asset_Tran_By_TrunType";
		public const string All_As_Assets_Dep_Info = "All_As_Assets_Dep_Info";
		public const string As_Assets_Dep_Detail = "As_Assets_Dep_Detail";
		public const string As_Assets_Dep_Detail_By_Asset_No_And_Perriod = "As_Assets_Dep_Detail_By_Asset_No_And_Perriod";
		public const string As_Assets_Dep_Detail_By_Day = "As_Assets_Dep_Detail_By_Day";
		public const string As_Assets_Dep_Detail_Delete_All = "As_Assets_Dep_Detail_Delete_All";
		public const string As_Assets_Dep_Detail_Delete_By_Asset_No = "As_Assets_Dep_Detail_Delete_By_Asset_No";
		public const string As_Assets_Dep_Info = "As_Assets_Dep_Info";
		public const string As_Assets_Dep_Info_By_Asset_No = "As_Assets_Dep_Info_By_Asset_No";
		public const string As_Assets_Filter_By_GroupAssets = "As_Assets_Filter_By_GroupAssets";
		public const string Dep_Info_By_Pr_Key = "Dep_Info_By_Pr_Key";
	}
}

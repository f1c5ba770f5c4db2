// Names that Asm_Assets.7.cs, Dm_Assets_Statistics.cs read as SQLString.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SQLString
	{
		public const string REPORTER_DM = "REPORTER_DM";
		public static class As_Assets
		{
			public const string Get_Asset_Decrease_In_Month = "Get_Asset_Decrease_In_Month";
			public const string Get_Asset_Decrease_In_Month_Part2 = "Get_Asset_Decrease_In_Month_Part2";
			public const string Get_Asset_Decrease_In_Month_Part3 = "Get_Asset_Decrease_In_Month_Part3";
			public const string Get_Asset_Decrease_In_Month_Part3_End = "Get_Asset_Decrease_In_Month_Part3_End";
			public const string LoadAssets = "LoadAssets";
		}
	}
}

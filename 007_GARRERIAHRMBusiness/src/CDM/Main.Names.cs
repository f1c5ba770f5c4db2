// Names that Cd_Supervion_ContShip.cs read as Main.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class Main
	{
		public const string DBType = "DBType";
		public static class TableName
		{
			public const string CoQuanHaiQuan = "CoQuanHaiQuan";
			public const string Custom_Declaration_Type = "Custom_Declaration_Type";
			public const string DoanhNghiep = "DoanhNghiep";
			public static string DonViTinh(string dbType) { return "DonViTinh"; }
			public const string Supervion_Status = "Supervion_Status";
			public const string VanBan = "VanBan";
		}
	}
}

// Names that As_Assets.cs read as GARRERIA.HRMBusiness.Param.X.
namespace GARRERIA.HRMBusiness
{
	internal static partial class Param
	{
		public const string Assets_No = "Assets_No";
		public const string Date_Inventory = "Date_Inventory";
		public const string EffectiveDate = "EffectiveDate";
		public const string Employee_Id = "Employee_Id";
		public const string Ngay_Nhap = "Ngay_Nhap";
	}
}

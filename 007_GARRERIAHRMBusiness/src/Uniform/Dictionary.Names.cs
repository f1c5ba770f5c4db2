// Names that Hr_Uniform_Info_View.cs read as Dictionary.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Dictionary
	{
		public const string Employee_Code = "Employee_Code";
		public const string Ngay_Cap_Phat_NG_Phai_Nho_Hon_Hoa_Tan_Ngay_Hien_Tai = "Ngay_Cap_Phat_NG_Phai_Nho_Hon_Hoa_Tan_Ngay_Hien_Tai";
		public const string Quantity_Assigned = "Quantity_Assigned";
		public const string Uniform_Code = "Uniform_Code";
	}
}

// Names that Hr_Uniform_Info_View.cs read as Hr_Uniform_Info.X.Y.
namespace GARRERIA.HRMBusiness.Uniform
{
	public partial class Hr_Uniform_Info
	{
		public const string Amount = "Amount";
		public const string Employee_Code = "Employee_Code";
		public const string Get_durability = "Get_durability";
		public const string Loaidonggop = "Loaidonggop";
		public const string Ngay_at = "Ngay_at";
		public const string Ngay_at_dutoan = "Ngay_at_dutoan";
		public const string Ngay_tra_tt = "Ngay_tra_tt";
		public const string Org_id = "Org_id";
		public const string Org_id_hiendai = "Org_id_hiendai";
		public const string Pay_Amount = "Pay_Amount";
		public const string Position_ID_hiendai = "Position_ID_hiendai";
		public const string Position_id = "Position_id";
		public const string Quantity_dk = "Quantity_dk";
		public const string Quantity_dk_zz = "Quantity_dk_zz";
		public const string Quantity_sd = "Quantity_sd";
		public const string Quantity_sd1 = "Quantity_sd1";
		public const string Quantity_tt = "Quantity_tt";
		public const string Quantity_yc = "Quantity_yc";
		public const string Remark = "Remark";
		public const string Status = "Status";
		public const string Uniform_Code = "Uniform_Code";
		public const string Uniform_Name = "Uniform_Name";
		public const string Uniform_id = "Uniform_id";
		public const string Unit_Count = "Unit_Count";
		public const string Unit_Price = "Unit_Price";
	}
}

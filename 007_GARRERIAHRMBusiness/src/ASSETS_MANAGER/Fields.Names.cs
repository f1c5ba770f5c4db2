// Names that Asm_Assets_Component.cs, Asm_Purchase_Request_Detail.cs read as Fields.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Fields
	{
		public const string Am_Id = "Am_Id";
		public const string Cp_Id = "Cp_Id";
		public const string Cs_Id = "Cs_Id";
		public const string Ctype_Id = "Ctype_Id";
		public const string Effected_Date = "Effected_Date";
		public const string FR_KEY = "FR_KEY";
		public const string Ga_Ex_Code = "Ga_Ex_Code";
		public const string Hv_Code = "Hv_Code";
		public const string Hv_Level = "Hv_Level";
		public const string PRD_COMMENT = "PRD_COMMENT";
		public const string PRD_DISCOUNT_RATE = "PRD_DISCOUNT_RATE";
		public const string PRD_ORDER = "PRD_ORDER";
		public const string PRD_UNIT_PRICE = "PRD_UNIT_PRICE";
		public const string PRD_UNIT_QUANTITY = "PRD_UNIT_QUANTITY";
		public const string PRD_VAT_RATE = "PRD_VAT_RATE";
		public const string PR_KEY = "PR_KEY";
		public const string Pdc_Expiration_Date = "Pdc_Expiration_Date";
		public const string Wg_Id = "Wg_Id";
		public static class Asm_Assets_Component4_Get
		{
			public const string _Fields = "_Fields";
			public const string _Table_Name = "Asm_Assets_Component4_Get";
		}
		public static class asm_assets_component
		{
			public const string Act = "Act";
			public const string Assets_id = "Assets_id";
			public const string Created = "Created";
			public const string Created_by = "Created_by";
			public const string End_date = "End_date";
			public const string Expiry_date = "Expiry_date";
			public const string ID = "ID";
			public const string Measure_unit = "Measure_unit";
			public const string Note = "Note";
			public const string Seri = "Seri";
			public const string Start_date = "Start_date";
			public const string Sup = "Sup";
			public const string Sup_invoice_no = "Sup_invoice_no";
			public const string Supplier = "Supplier";
			public const string Total_days = "Total_days";
			public const string Warranty_area = "Warranty_area";
			public const string Warranty_time = "Warranty_time";
		}
	}
}

// Names that Asm_Assets.GetDataByKeys.cs, Asm_Assets_Component.cs read as Tables.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Tables
	{
		public static class Asm_Assets
		{
			public const string Asm_Assets_Get = "Asm_Assets_Get";
			public const string Asm_Assets_GetDataByFR_KEY = "Asm_Assets_GetDataByFR_KEY";
			public const string Asm_Assets_GetDataByID = "Asm_Assets_GetDataByID";
			public const string Asm_Assets_Get_Suffix = "Asm_Assets_Get_Suffix";
			public const string GetDataByPr_Organization_ID = "GetDataByPr_Organization_ID";
			public const string Name = "Name";
		}
		public static class Asm_Assets_Component
		{
			public const string Asm_Assets_Component4_Get = "Asm_Assets_Component4_Get";
			public const string Asm_Assets_Component_Get = "Asm_Assets_Component_Get";
			public const string Fields = "Fields";
			public const int IsCheckId = 0;
			public const string Name = "Name";
			public const string Table = "Asm_Assets_Component";
		}
		public static class EXECUTE
		{
			public const string EMPTY = "";
		}
		public static class asm_assets_component
		{
			public const int Act_LENGTH = 0;
			public const int Assets_id_LENGTH = 0;
			public const int Created_LENGTH = 0;
			public const int Created_by_LENGTH = 0;
			public const int End_date_LENGTH = 0;
			public const int Expiry_date_LENGTH = 0;
			public const int ID_LENGTH = 0;
			public const int Measure_unit_LENGTH = 0;
			public const int Note_LENGTH = 0;
			public const int Seri_LENGTH = 0;
			public const int Start_date_LENGTH = 0;
			public const int Sup_LENGTH = 0;
			public const int Sup_invoice_no_LENGTH = 0;
			public const int Supplier_LENGTH = 0;
			public const int Total_days_LENGTH = 0;
			public const int Warranty_area_LENGTH = 0;
			public const int Warranty_time_LENGTH = 0;
		}
	}
}

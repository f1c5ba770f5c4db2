// Names that Dg_Import_Scheme_Detail.cs, Dg_Mapping_Valve.cs read as CTableName.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class CTableName
	{
		public const string TABLE__CATEGORY_COLUMN = "TABLE__CATEGORY_COLUMN";
		public const string TABLE__CATEGORY_MAP_TABLE = "TABLE__CATEGORY_MAP_TABLE";
		public const string TABLE__CATEGORY_OPTION = "TABLE__CATEGORY_OPTION";
		public const string TABLE__DATATABLE_LOOKUPTABLE = "TABLE__DATATABLE_LOOKUPTABLE";
		public const string TABLE__DG_IMPORT_SCHEME_DETAIL = "TABLE__DG_IMPORT_SCHEME_DETAIL";
		public const string TABLE__DG_MAPPING_VALUE = "TABLE__DG_MAPPING_VALUE";
		public const string TABLE__EDIT_COLUMN = "TABLE__EDIT_COLUMN";
		public const string TABLE__OP_DEPARTMENT = "TABLE__OP_DEPARTMENT";
		public const string TABLE__TABLE_STATUS = "TABLE__TABLE_STATUS";
	}
}

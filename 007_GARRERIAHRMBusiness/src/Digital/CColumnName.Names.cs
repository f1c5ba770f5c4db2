// Names that Dg_Import_Scheme_Detail.cs, Dg_Mapping_Valve.cs read as CColumnName.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class CColumnName
	{
		public const string COLUMN_ID = "COLUMN_ID";
		public const string COLUMN_NAME = "COLUMN_NAME";
		public const string FIXED_VALUE = "FIXED_VALUE";
		public const string ID_CATEGORY_MAP_TABLE = "ID_CATEGORY_MAP_TABLE";
		public const string ID_CATEGORY_OPTION = "ID_CATEGORY_OPTION";
		public const string ID_DATATABLE = "ID_DATATABLE";
		public const string OP = "OP";
		public const string ORDINAL_POSITION = "ORDINAL_POSITION";
		public const string RELATION_ID = "RELATION_ID";
		public const string TABLE_ID = "TABLE_ID";
		public const string TABLE_NAME = "CColumnName";
		public const string VALVE = "VALVE";
	}
}

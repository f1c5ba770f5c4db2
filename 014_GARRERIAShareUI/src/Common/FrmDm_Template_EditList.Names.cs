// Table and column names that FrmDm_Template_EditList reads as TableNames.X and FieldNames.X; each
// constant is the name it stands for.
namespace GARRERIA.ShareUI.Common
{
	internal static class TableNames
	{
		public const string Dm_Template_Details_Excel = "Dm_Template_Details_Excel";
		public const string Dm_Template_Mapping = "Dm_Template_Mapping";
	}

	internal static class FieldNames
	{
		public const string Column_Name = "Column_Name";
		public const string Description = "Description";
		public const string Is_Obligatory = "Is_Obligatory";
		public const string Management_Type = "Management_Type";
		public const string Mapping_Column = "Mapping_Column";
		public const string Source_Column = "Source_Column";
	}
}

// Names that Dg_Import_Scheme_Detail.cs, Dg_Mapping_Valve.cs read as CColumnCaption.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class CColumnCaption
	{
		public const string OTHER_DM_EMPTY_DATATABLE_IS_NULL = "OTHER_DM_EMPTY_DATATABLE_IS_NULL";
		public const string OTHER_DM_EMPTY_ROW = "OTHER_DM_EMPTY_ROW";
		public const string OTHER_DM_EMPTY_ROW_ALL = "OTHER_DM_EMPTY_ROW_ALL";
	}
}

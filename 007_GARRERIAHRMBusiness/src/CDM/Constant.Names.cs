// Names that Dm_Commodities.cs, Dm_Exporting_Points.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class Constant
	{
		public const string COLUMNDESCASE_CONTAINER = "COLUMNDESCASE_CONTAINER";
		public const string COLUMNDESLONG_COMMODITIES = "COLUMNDESLONG_COMMODITIES";
		public const string COLUMNDESSHORT_COMMODITIES = "COLUMNDESSHORT_COMMODITIES";
		public const string COLUMNDESSHORT_COUNTRY_CDM = "COLUMNDESSHORT_COUNTRY_CDM";
		public const string COLUMNIDCASE_CONTAINER = "COLUMNIDCASE_CONTAINER";
		public const string COLUMNIDSHORT_COMMODITIES = "COLUMNIDSHORT_COMMODITIES";
		public const string COLUMNIDSHORT_COUNTRY_CDM = "COLUMNIDSHORT_COUNTRY_CDM";
		public const string COLUMNREMARKS_COMMODITIES = "COLUMNREMARKS_COMMODITIES";
		public const string COLUMNREMARKS_CONTAINER = "COLUMNREMARKS_CONTAINER";
		public const string COLUMNREMARKS_COUNTRY_CDM = "COLUMNREMARKS_COUNTRY_CDM";
		public const string COLUMNSTANDARD_COMMODITIES = "COLUMNSTANDARD_COMMODITIES";
		public const string COLUMNUPDATECOUNTER = "COLUMNUPDATECOUNTER";
		public const string COLUMN_ID = "COLUMN_ID";
		public const string CodeCol = "CodeCol";
		public const string CreatedDateCol = "CreatedDateCol";
		public const string DescriptionCol = "";
		public const string DmExportingPoints = "DmExportingPoints";
		public const string DocIDCol = "DocIDCol";
		public const string ErrorEmptyFields = "ErrorEmptyFields";
		public const string ErrorFieldValue = "ErrorFieldValue";
		public const string ErrorHasTiengViet = "ErrorHasTiengViet";
		public const string InactiveCol = "InactiveCol";
		public const string LastEditdDateCol = "LastEditdDateCol";
		public const string NameCol = "NameCol";
		public const string TBL_COMMODITIES = "TBL_COMMODITIES";
		public const string TBL_CONTAINER = "TBL_CONTAINER";
		public const string TBL_COUNTRY_CDM = "TBL_COUNTRY_CDM";
	}
}

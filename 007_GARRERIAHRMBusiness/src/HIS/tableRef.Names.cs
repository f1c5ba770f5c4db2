// Names that His_Partner_Rate.cs read as tableRef.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class tableRef
	{
		public const string TABLE_NAME_AUD_DOCTOR = "TABLE_NAME_AUD_DOCTOR";
		public const string TABLE_NAME_AUD_HOSPITAL = "TABLE_NAME_AUD_HOSPITAL";
		public const string TABLE_NAME_AUD_HOSPITAL_SHORT_FIELD = "TABLE_NAME_AUD_HOSPITAL_SHORT_FIELD";
		public const string TABLE_NAME_HRM_DIMENSION_REF = "TABLE_NAME_HRM_DIMENSION_REF";
		public const string TABLE_NAME_HRM_DIMENSION_REF_SHORT_FIELDS = "TABLE_NAME_HRM_DIMENSION_REF_SHORT_FIELDS";
	}
}

// Names that Rpt_Disciplinary_Action.cs read as ReportConstants.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class ReportConstants
	{
		public const string ORGANIZATION_ADD = "ORGANIZATION_ADD";
		public const string ORGANIZATION_FAX = "ORGANIZATION_FAX";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string ORGANIZATION_NAME = "ORGANIZATION_NAME";
		public const string ORGANIZATION_PHONE = "ORGANIZATION_PHONE";
		public const string REPORT_TITLE = "REPORT_TITLE";
	}
}

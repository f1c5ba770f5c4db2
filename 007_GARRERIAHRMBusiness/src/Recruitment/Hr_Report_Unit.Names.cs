// Names that Hr_recruitment_request_new.cs read as Hr_Report_Unit.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Report_Unit
	{
		public const string REP_UNIT_DESC = "REP_UNIT_DESC";
		public const string REP_UNIT_ID = "REP_UNIT_ID";
		public const string TABLE_NAME = "Hr_Report_Unit";
	}
}

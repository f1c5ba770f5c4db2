// Names that Hr_Accident_Report.cs read as TableNames.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.ACCIDENT
{
	internal static partial class TableNames
	{
		public const string COMMON = "COMMON";
		public const string DM_ACCIDENT_TYPE = "DM_ACCIDENT_TYPE";
		public const string HR_ACCIDENT_REPORT = "HR_ACCIDENT_REPORT";
		public const string HR_DM_POSITIONS = "HR_DM_POSITIONS";
		public const string HR_EMPLOYEES = "HR_EMPLOYEES";
		public const string HR_ORGANIZATION = "HR_ORGANIZATION";
		public const string HR_RELATION = "HR_RELATION";
		public const string HR_STATUS_ACCIDENT = "HR_STATUS_ACCIDENT";
		public const string HR_YEARLY_PLAN = "HR_YEARLY_PLAN";
		public const string HR_YEARLY_PLAN_USED = "HR_YEARLY_PLAN_USED";
		public const string SYS_ATTACHMENT = "SYS_ATTACHMENT";
		public const string vw_FULLNAME_ASSIGNED_LOCATION = "vw_FULLNAME_ASSIGNED_LOCATION";
		public const string vw_HR_FULLNAME_ASSIGNED_LOCATION = "vw_HR_FULLNAME_ASSIGNED_LOCATION";
	}
}

// Names that Rpt_Leave_Hour_Import.cs read as RPH_LEAVE.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class RPH_LEAVE
	{
		public const string BRANCH_ID = "BRANCH_ID";
		public const string COMPANY_ID = "COMPANY_ID";
		public const string HR_LEAVE_BRANCH_ID = "HR_LEAVE_BRANCH_ID";
		public const string HR_LEAVE_COMPANY_ID = "HR_LEAVE_COMPANY_ID";
		public const string HR_LEAVE_EMPLOYEE_NO = "HR_LEAVE_EMPLOYEE_NO";
		public const string HR_LEAVE_LIST = "HR_LEAVE_LIST";
		public const string HR_LEAVE_WORKING_PLACE_ID = "HR_LEAVE_WORKING_PLACE_ID";
		public const string SYS_DAY_OFF = "SYS_DAY_OFF";
		public const string SYS_LEAVE_REFERENCE_DATE = "SYS_LEAVE_REFERENCE_DATE";
		public const string SYS_LEAVE_WORKING_PLACE_ID = "SYS_LEAVE_WORKING_PLACE_ID";
		public const string SYS_REG_IN_DATE = "SYS_REG_IN_DATE";
		public const string USER_USER1_SYS = "USER_USER1_SYS";
		public const string USER_USER2_SYS = "USER_USER2_SYS";
		public const string WORKING_PLACE_ID = "WORKING_PLACE_ID";
	}
}

// Names that TimeSheet_2.cs, TimeSheet_JobTran.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Constant
	{
		public const string DEPARTMENT_ID = "DEPARTMENT_ID";
		public const string EMPLOYEE = "EMPLOYEE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string JOB_TRANS = "JOB_TRANS";
		public const string JOB_TRANS_STATUS_ID = "JOB_TRANS_STATUS_ID";
		public const string KEY_FIELD = "KEY_FIELD";
		public const string MM_SUBJECT_ID = "MM_SUBJECT_ID";
		public const string POSITION = "POSITION";
		public const string POSITION_ID = "POSITION_ID";
		public const string TIME_SHEET_JOB_TRANS = "TIME_SHEET_JOB_TRANS";
		public const string VIEW_JOB_TESTING = "VIEW_JOB_TESTING";
		public static class Field
		{
			public const string ADDITIONAL_ID = "ADDITIONAL_ID";
			public const string CODE = "CODE";
			public const string EMPLOYEE_NO = "EMPLOYEE_NO";
			public const string NAME = "NAME";
			public const string ORDERNO = "ORDERNO";
			public const string OT_FLAG = "OT_FLAG";
			public const string OT_START = "OT_START";
			public const string PAY_HOURS = "PAY_HOURS";
			public const string PROJECT_ID = "PROJECT_ID";
			public const string REASON = "REASON";
			public const string REQUEST_DATE = "REQUEST_DATE";
			public const string REQUEST_NO = "REQUEST_NO";
			public const string SUBPROJECT_ID = "SUBPROJECT_ID";
			public const string TIMEOFF_ID = "TIMEOFF_ID";
			public const string TIMESHEET_ID = "TIMESHEET_ID";
			public const string WORKING_EFFORT = "WORKING_EFFORT";
			public const string WORKING_LUNCH = "WORKING_LUNCH";
			public const string WORKING_START = "WORKING_START";
		}
		public static class PageLoad
		{
			public const string Employee = "Employee";
			public const string GroupAdditional = "GroupAdditional";
			public const string Timesheetproject = "Timesheetproject";
			public const string Timesheettask = "Timesheettask";
		}
		public static class Parameter
		{
			public const string TO_DATE = "TO_DATE";
		}
		public static class SQLConstant
		{
			public static class TimeSheet
			{
				public const string EmployeeStatusCondition = "";
				public const string EmployeeStatusConditionEnd = "";
				public const string GetCurrentTimeSheet = "";
			}
		}
		public static class Table
		{
			public const string APPROVE = "APPROVE";
			public const string EMPLOYEE = "EMPLOYEE";
			public const string GROUP_ADDITIONAL = "GROUP_ADDITIONAL";
			public const string PROJECT = "PROJECT";
			public const string TASK = "TASK";
			public const string TIMEOFF_TYPE = "TIMEOFF_TYPE";
			public const string TIMEOFF_TYPE_PAY_HOURS = "TIMEOFF_TYPE_PAY_HOURS";
			public const string TIMESHEET2 = "TIMESHEET2";
		}
	}
}

// Names that Hr_Tech_Inspect_Assets.RecordsAndCheckItems.cs read as HRM_TECH_INSPECT_ASSETS.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class HRM_TECH_INSPECT_ASSETS
	{
		public const string ASSETS_NO = "ASSETS_NO";
		public const string CHECK_DATE = "CHECK_DATE";
		public const string CHECK_INTERVAL_ID = "CHECK_INTERVAL_ID";
		public const string CREATED_BY = "CREATED_BY";
		public const string CREATED_DATE = "CREATED_DATE";
		public const string CREATED_MINUTE = "CREATED_MINUTE";
		public const string CREATE_HOUR = "CREATE_HOUR";
		public const string DAY_OF_WEEK = "DAY_OF_WEEK";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string FROM_DATE = "FROM_DATE";
		public const string GUID_ID = "GUID_ID";
		public const string JOB_STATUS = "JOB_STATUS";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string NOTE = "NOTE";
		public const string TABLE_NAME = "HRM_TECH_INSPECT_ASSETS";
		public const string TASK_ID = "TASK_ID";
		public const string TEMP_ID = "TEMP_ID";
		public const string TO_DATE = "TO_DATE";
		public const string USER_LOGIN_ID = "USER_LOGIN_ID";
	}
}

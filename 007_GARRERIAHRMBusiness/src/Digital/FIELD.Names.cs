// Names that Dg_QuaTrinhMM.cs, Dg_Work_Handover.cs read as FIELD.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class FIELD
	{
		public const string ANNUAL_STATUS = "ANNUAL_STATUS";
		public const string BROKENRESULTS = "BROKENRESULTS";
		public const string CAN_ID = "CAN_ID";
		public const string CA_LANV = "CA_LANV";
		public const string CODE = "CODE";
		public const string CONCLUDE = "CONCLUDE";
		public const string CONFIRM_MANAGEMENT = "CONFIRM_MANAGEMENT";
		public const string COUNT_DS = "COUNT_DS";
		public const string CREATE_WHEN = "CREATE_WHEN";
		public const string DATE = "DATE";
		public const string DATE_ON = "DATE_ON";
		public const string EMPLOYEE = "EMPLOYEE";
		public const string ENFORCEMENT = "ENFORCEMENT";
		public const string EXTEND_STATUS = "EXTEND_STATUS";
		public const string FAIL_REASON = "FAIL_REASON";
		public const string FALL_LOG_ID = "FALL_LOG_ID";
		public const string FR_KEY = "FR_KEY";
		public const string GROUP_CODE = "GROUP_CODE";
		public const string HOUR_COUNT = "HOUR_COUNT";
		public const string HTCN_PR_KEY = "HTCN_PR_KEY";
		public const string ID = "ID";
		public const string IMG_PATH = "IMG_PATH";
		public const string MACH_CODE = "MACH_CODE";
		public const string MANAGEMENT = "MANAGEMENT";
		public const string OFF_DATE = "OFF_DATE";
		public const string ON_DATE = "ON_DATE";
		public const string PLACE = "PLACE";
		public const string PROBLEM_PLAN = "PROBLEM_PLAN";
		public const string PROBLEM_UNPLAN = "PROBLEM_UNPLAN";
		public const string PROCESS_LOG_ID = "PROCESS_LOG_ID";
		public const string REGIS_TIME = "REGIS_TIME";
		public const string REPAIRRESULTS = "REPAIRRESULTS";
		public const string ROW_INDEX = "ROW_INDEX";
		public const string SHIFT = "SHIFT";
		public const string SHIFT_CODE = "SHIFT_CODE";
		public const string STATUS = "STATUS";
		public const string STEEL_ID = "STEEL_ID";
		public const string TYPELOG = "TYPELOG";
		public const string TYPE_VALVE = "TYPE_VALVE";
		public const string VALVE_CODE = "VALVE_CODE";
		public const string WORK_LOST = "WORK_LOST";
	}
}

// Names that Dm_Assets_Statistics.cs read as DatabaseFieldInfo.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class DatabaseFieldInfo
	{
		public const string ACTION = "ACTION";
		public const string ACT_MODULE = "ACT_MODULE";
		public const string CON_SUMARY = "CON_SUMARY";
		public const string DESCRIPTION = "";
		public const string DESCRIPTIONS_REPORTER = "";
		public const string DES_Q = "DES_Q";
		public const string DES_STATUS = "DES_STATUS";
		public const string EID = "EID";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string FR_KEY = "FR_KEY";
		public const string NAME = "NAME";
		public const string NUMBER_TICKET_HISTORY = "NUMBER_TICKET_HISTORY";
		public const string ORD = "ORD";
		public const string ORG_ID = "ORG_ID";
		public const string REPORTER = "REPORTER";
		public const string REPORT_CUSTOMER = "REPORT_CUSTOMER";
		public const string REPORT_USER_ID = "REPORT_USER_ID";
		public const string ROLE_ID_INPUT = "ROLE_ID_INPUT";
		public const string STATUS = "STATUS";
		public const string STATUS_ID = "STATUS_ID";
		public const string STATUS_WORK_ID1 = "STATUS_WORK_ID1";
		public const string STATUS_WORK_ID2 = "STATUS_WORK_ID2";
		public const string TICKET_ID = "TICKET_ID";
		public const string TTLV_ID = "TTLV_ID";
		public const string TYPE_UPDATE = "TYPE_UPDATE";
		public const string UPDATE_PROBLEM = "UPDATE_PROBLEM";
		public const string WORKING_STATUS = "WORKING_STATUS";
	}
}

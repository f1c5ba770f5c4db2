namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Column names the user class reads and writes, each the name it states.
	/// </summary>
	public static partial class DataSetMemberUtil
	{
		public const string ATTACH_FILE = "ATTACH_FILE";
		public const string BASE_URL = "BASE_URL";
		public const string BROADCAST_EMAIL_ID = "BROADCAST_EMAIL_ID";
		public const string DATE_PROCESS = "DATE_PROCESS";
		public const string DATE_UPDATE = "DATE_UPDATE";
		public const string DESCRIPTION = "DESCRIPTION";
		public const string EMAIL = "EMAIL";
		public const string EMAIL_TRAN_TYPE = "EMAIL_TRAN_TYPE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EVENT_DATE = "EVENT_DATE";
		public const string EVENT_TIME = "EVENT_TIME";
		public const string LOCAL_NETWORK = "LOCAL_NETWORK";
		public const string OBJECT_TYPE = "OBJECT_TYPE";
		public const string REF_ID = "REF_ID";
		public const string REMINDER_ID = "REMINDER_ID";
		public const string RPT_NAME = "RPT_NAME";
		public const string RPT_STREAM = "RPT_STREAM";
		public const string SEND_BCC = "SEND_BCC";
		public const string SEND_BY_AUTO = "SEND_BY_AUTO";
		public const string SEND_CC = "SEND_CC";
		public const string SEND_TO = "SEND_TO";
		public const string SENT_EMAIL_TYPE = "SENT_EMAIL_TYPE";
		public const string STATUS = "STATUS";
		public const string USER_ID = "USER_ID";
	}
}

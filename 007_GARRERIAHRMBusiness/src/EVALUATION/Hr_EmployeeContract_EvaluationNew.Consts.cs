// Members that Hr_EmployeeContract_EvaluationNew reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_EmployeeContract_EvaluationNew
	{
		public const string STR_DATA_TABLE = "STR_DATA_TABLE";
		public const string TABLE_REPORT = "TABLE_REPORT";
		public const string TP_FIND = "TP_FIND";
		public const string TP_LIST_ORG = "TP_LIST_ORG";
		public const string TP_LIST_USER_LEVEL = "TP_LIST_USER_LEVEL";
		public const string TP_LIST_USER_LEVEL1 = "TP_LIST_USER_LEVEL1";
		public const string TP_LIST_USER_LEVEL2 = "TP_LIST_USER_LEVEL2";
		public const string TP_PRIVILIGE = "TP_PRIVILIGE";
		public const string TP_STATUS = "TP_STATUS";
		public const string TP_STATUS1 = "TP_STATUS1";
		public const string TP_STATUS2 = "TP_STATUS2";
		public const string TP_TABLE = "TP_TABLE";
		public const string TP_USERID = "TP_USERID";
		public const string TP_USERID1 = "TP_USERID1";
		public const string TP_USERID2 = "TP_USERID2";
		public const string ZERO = "ZERO";
	}
}

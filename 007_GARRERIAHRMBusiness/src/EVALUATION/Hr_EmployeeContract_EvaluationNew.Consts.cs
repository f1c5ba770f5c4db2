// Members that Hr_EmployeeContract_EvaluationNew reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_EmployeeContract_EvaluationNew
	{
		public const string STR_DATA_TABLE = "STR_DATA_TABLE";
		public const string TABLE_REPORT = "TABLE_REPORT";
		public const int TP_FIND = 0;
		public const int TP_LIST_ORG = 0;
		public const int TP_LIST_USER_LEVEL = 0;
		public const int TP_LIST_USER_LEVEL1 = 0;
		public const int TP_LIST_USER_LEVEL2 = 0;
		public const int TP_PRIVILIGE = 0;
		public const int TP_STATUS = 0;
		public const int TP_STATUS1 = 0;
		public const int TP_STATUS2 = 0;
		public const int TP_TABLE = 0;
		public const int TP_USERID = 0;
		public const int TP_USERID1 = 0;
		public const int TP_USERID2 = 0;
		public const int ZERO = 0;
	}
}

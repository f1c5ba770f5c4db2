// Members that Job_Tran_Step reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	public partial class Job_Tran_Step
	{
		public const string APPROVED_DATE = "APPROVED_DATE";
		public const string CHECK_STEP = "CHECK_STEP";
		public const string COMAPRED_DATE = "COMAPRED_DATE";
		public const string CREATED_DATE = "CREATED_DATE";
		public const string DEPOSIT_CODE = "DEPOSIT_CODE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string LAST_UPDATED_DATE = "LAST_UPDATED_DATE";
		public const string LIST_STEP = "LIST_STEP";
		public const string NORMAL = "NORMAL";
		public const string OPERATOR_AND = "OPERATOR_AND";
		public const string OPERATOR_OR = "OPERATOR_OR";
		public const string PARENT_CODE = "PARENT_CODE";
		public const string PR_KEY = "PR_KEY";
		public const string ParamCondition = "ParamCondition";
		public const string REFUSE = "REFUSE";
		public const string STATUS_ID = "STATUS_ID";
		public const string TIKPROCESS_ID = "TIKPROCESS_ID";
		static System.Data.DataRow TechOfferNotification;
		public const string USER_APPROVED = "USER_APPROVED";
		public static int c3986228b9fc9ef76b015b51ef9e4dcda;
		public static string c3a83977205bfa7bf1a26f9cf8a4f9a2a;
		public static string c785f68cc2135a7229cceff3d04c77aa0;
		public static string c85b3e3ae3a6a532a73f114a75d760457;
		public static string c9fe4290b4b6301c9da62729ceef9c9ac;
		public static string ca2cd86e519d6d64c47d4c779fa8f682c;
	}
}

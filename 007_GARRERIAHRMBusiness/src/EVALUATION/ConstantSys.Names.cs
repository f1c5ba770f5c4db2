// Names that Hr_Emp_Kpi_New.LoadData.cs read as ConstantSys.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class ConstantSys
	{
		public const string COLUMN_KEY_COPY = "COLUMN_KEY_COPY";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EVALUATION_TYPE = "EVALUATION_TYPE";
		public const string IS_KPI_DATEEND_VALID = "IS_KPI_DATEEND_VALID";
		public const string JOB_TRAN_PLAN_DETAIL = "JOB_TRAN_PLAN_DETAIL";
		public const string JOB_TRAN_STATUS_ID = "JOB_TRAN_STATUS_ID";
		public const string PR_KEY = "PR_KEY";
		public const string PR_KEY_CANDIDATES_POSITION = "PR_KEY_CANDIDATES_POSITION";
		public const string PR_KEY_PLAN_DETAIL = "PR_KEY_PLAN_DETAIL";
		public const string PR_ORGANIZATION = "PR_ORGANIZATION";
		public const string USER_EMPLOYEE_ID = "USER_EMPLOYEE_ID";
		public const string USER_ID = "USER_ID";
	}
}

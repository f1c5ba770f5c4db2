// Names that Job_Transaction.SycnApproved.cs read as EmployeeTransferFielName.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class EmployeeTransferFielName
	{
		public const string DATE_EFFECTIVE = "DATE_EFFECTIVE";
		public const string DEPARTMENT_FROM_ID = "DEPARTMENT_FROM_ID";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EMPLOYEE_ID_REPLACE = "EMPLOYEE_ID_REPLACE";
		public const string EMPLOYEE_SITE_CODE = "EMPLOYEE_SITE_CODE";
		public const string EMPLOYEE_TRANSFER_ID = "EMPLOYEE_TRANSFER_ID";
		public const string FR_KEY = "FR_KEY";
		public const string JOB_TITLE_ID = "JOB_TITLE_ID";
		public const string JOB_TRANSFER_ID = "JOB_TRANSFER_ID";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string JOB_TRAN_STATUS = "JOB_TRAN_STATUS";
		public const string LEVEL_ID = "LEVEL_ID";
	}
}

// Names that Job_Tran_Config.SendEmail_TaskService.cs read as Job_Signature_Config.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Signature_Config
	{
		public const string TABLE_HR_EMPLOYEE_SIGN = "TABLE_HR_EMPLOYEE_SIGN";
		public const string TABLE_HR_LIST_EMPLOYEE_NEW = "TABLE_HR_LIST_EMPLOYEE_NEW";
	}
}

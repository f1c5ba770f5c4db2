// Names that Job_Tran_Config.SendEmail_Service.cs read as Sys_ModuleCollections.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Sys_ModuleCollections
	{
		public const string EMAIL_EMPLOYEE_I_ = "EMAIL_EMPLOYEE_I_";
		public const string EMAIL_EMPLOYEE_PRIORITY = "EMAIL_EMPLOYEE_PRIORITY";
		public const string EMAIL_EVALUATION = "EMAIL_EVALUATION";
		public const string EMAIL_RECRUITMENT_REQUEST = "EMAIL_RECRUITMENT_REQUEST";
		public const string HR_EMPLOYEE_LEAVE = "HR_EMPLOYEE_LEAVE";
		public const string HR_PLAN_OVERTIME = "HR_PLAN_OVERTIME";
		public const string RPT_CHECK_IN_OUT = "RPT_CHECK_IN_OUT";
	}
}

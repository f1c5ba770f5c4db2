// Names that Job_Tran_Config.SendEmail_Service.cs read as ListReportName.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class ListReportName
	{
		public const string DEBUG_MODE = "DEBUG_MODE";
		public const string DM_EMPLOYEE_INFO_LN_SENDMAIL = "DM_EMPLOYEE_INFO_LN_SENDMAIL";
	}
}

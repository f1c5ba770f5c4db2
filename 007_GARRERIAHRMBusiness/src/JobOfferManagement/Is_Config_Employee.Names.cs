// Names that Job_Tran_Config_Employee_Step.SendEmailSkipLogin.cs read as Is_Config_Employee.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Is_Config_Employee
	{
		public const int Match_Member = 0;
	}
}

// Names that Job_Tran_Config_Employee_Step.StepPermissions.cs read as Organization_Constant.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Organization_Constant
	{
		public const string DEFAULT_COMPANY_KEY = "DEFAULT_COMPANY_KEY";
	}
}

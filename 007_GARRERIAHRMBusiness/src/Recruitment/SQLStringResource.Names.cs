// Names that Hr_Training_Employee_Sm.cs read as SQLStringResource.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class SQLStringResource
	{
		public const string LINK_PR_HR_TRAINING_EMPLOYEE_SM = "LINK_PR_HR_TRAINING_EMPLOYEE_SM";
		public const string LINK_PR_HR_TRAINING_EMPLOYEE_SM_EMPTY = "LINK_PR_HR_TRAINING_EMPLOYEE_SM_EMPTY";
	}
}

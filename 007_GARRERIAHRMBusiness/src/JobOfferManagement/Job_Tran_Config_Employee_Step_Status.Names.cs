// Names that Job_Tran_Config_Employee_Step.StepPermissions.cs read as Job_Tran_Config_Employee_Step_Status.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Config_Employee_Step_Status
	{
		public const string CHECK = "CHECK";
	}
}

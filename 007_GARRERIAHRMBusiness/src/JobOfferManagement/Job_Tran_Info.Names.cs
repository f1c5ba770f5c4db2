// Names that Job_Tran_Config_Employee_Step.StepPermissions.cs read as Job_Tran_Info.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Info
	{
		public const string branch_id = "branch_id";
		public const string current_step_group = "current_step_group";
		public const string name = "name";
		public const string order_id = "order_id";
	}
}

// Names that Job_Tran_Config_Employee_Step.StepPermissions.cs read as Job_Tran_Config_Employee_Step_Info.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Config_Employee_Step_Info
	{
		public const string TableName = "Job_Tran_Config_Employee_Step_Info";
		public const string frkey_step = "frkey_step";
		public const string reject_by_step = "reject_by_step";
		public const string status = "status";
		public const string step_group = "step_group";
	}
}

// Names that Job_Tran_Config_Employee_Step.StepPermissions.cs read as Job_Config_Type_Step_Manager_Info.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Config_Type_Step_Manager_Info
	{
		public const string STEP_TYPE_APPROVER = "STEP_TYPE_APPROVER";
		public const string STEP_TYPE_CANCELLER = "STEP_TYPE_CANCELLER";
		public const string STEP_TYPE_CHECKER = "STEP_TYPE_CHECKER";
		public const string branch_id = "branch_id";
		public const string is_active = "is_active";
		public const string is_delete = "is_delete";
		public const string is_final_apr = "is_final_apr";
		public const string step_group = "step_group";
		public const string step_type = "step_type";
		public const string tableStepManagers = "tableStepManagers";
		public const string tableSteps = "tableSteps";
		public const string tableTranHistory = "tableTranHistory";
		public const string type = "type";
	}
}

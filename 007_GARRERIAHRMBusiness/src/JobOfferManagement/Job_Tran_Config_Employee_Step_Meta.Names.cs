// Names that Job_Tran_Config_Employee_Step.BuildListAssignNoEvaluation.cs read as Job_Tran_Config_Employee_Step_Meta.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Config_Employee_Step_Meta
	{
		public const string AnyoneWillVote = "AnyoneWillVote";
		public const string Department_GUIDString = "Department_GUIDString";
		public const string EmployeeEmail = "EmployeeEmail";
		public const string EmployeeID = "EmployeeID";
		public const string EmployeeName = "EmployeeName";
		public const string Id = "Id";
		public const string InspectUserID = "InspectUserID";
		public const string Job_GUIDString = "Job_GUIDString";
		public const string Node_GUIDString = "Node_GUIDString";
		public const string Step_GUIDString = "Step_GUIDString";
	}
}

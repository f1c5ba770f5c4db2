// Names that Job_Tran_Config_Employee_Step.BuildListAssignNoEvaluation.cs read as Job_Tran_Config_Employee_Step_Definition_Detail_Meta.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Config_Employee_Step_Definition_Detail_Meta
	{
		public const string EmployeeID = "EmployeeID";
	}
}

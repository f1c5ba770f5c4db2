// Names that Job_Tran_Config_Employee_Step.BuildListAssignNoEvaluation.cs read as Program_Tran_Evaluation_Meta.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Program_Tran_Evaluation_Meta
	{
		public const string Program_GUIDString = "Program_GUIDString";
	}
}

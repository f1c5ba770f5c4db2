// Names that Job_Tran_Config_Employee_Step.BuildListAssignNoEvaluation.cs read as SQLDef.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class SQLDef
	{
		public const string SQLAssign_Evaluation_Event_Get_UserConfig = "";
		public const string SQLSharedFunction_PopulateString = "";
	}
}

// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Job_Tran_Config_Step.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Job_Tran_Config_Step
	{
		public const string STEP_ONE_ID = "STEP_ONE_ID";
		public const string TableName = "Job_Tran_Config_Step";
	}
}

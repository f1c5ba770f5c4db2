// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Hr_Dm_job.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Dm_job
	{
		public const string col_job_id = "col_job_id";
	}
}

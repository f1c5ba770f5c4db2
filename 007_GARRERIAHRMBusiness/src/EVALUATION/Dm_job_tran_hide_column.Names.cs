// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Dm_job_tran_hide_column.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Dm_job_tran_hide_column
	{
		public const string TableName = "Dm_job_tran_hide_column";
	}
}

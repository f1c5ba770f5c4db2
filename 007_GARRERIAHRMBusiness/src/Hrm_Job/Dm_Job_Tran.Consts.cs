// Names that GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran.cs, Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Dm_Job_Tran.X.Y.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public static partial class Dm_Job_Tran
	{
		public const string __tableName = "Dm_Job_Tran";
		public const string col_description = "";
		public const string col_description_all = "";
		public const string col_tran_id = "col_tran_id";
	}
}

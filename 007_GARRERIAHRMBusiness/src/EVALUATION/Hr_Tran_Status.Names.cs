// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Hr_Tran_Status.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Tran_Status
	{
		public const string col_cancel_tran_status_id = "col_cancel_tran_status_id";
		public const string col_tran_status_id = "col_tran_status_id";
	}
}

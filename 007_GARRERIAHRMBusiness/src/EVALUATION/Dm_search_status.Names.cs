// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Dm_search_status.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Dm_search_status
	{
		public const string TableName = "Dm_search_status";
		public const string col_search_status_id = "col_search_status_id";
		public const string col_search_status_name = "col_search_status_name";
	}
}

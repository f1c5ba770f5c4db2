// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Hr_Employee_Evaluation_New.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Employee_Evaluation_New
	{
		public const string col_organization_id = "col_organization_id";
		public const string col_pr_organization_id = "col_pr_organization_id";
		public const string col_search_option_filter = "col_search_option_filter";
		public const string sqlPr_Hr_Employee_Evaluation_SelectViewUpdate = "";
	}
}

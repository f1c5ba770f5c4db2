// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Hr_EmployeeContract.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_EmployeeContract
	{
		public const string col_configid = "col_configid";
		public const string col_contract_type_id = "col_contract_type_id";
	}
}

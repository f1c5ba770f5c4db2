// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Evaluation_Config.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Evaluation_Config
	{
		public const string col_evaluation_type_id = "col_evaluation_type_id";
	}
}

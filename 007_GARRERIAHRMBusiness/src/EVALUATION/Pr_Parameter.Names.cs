// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Pr_Parameter.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Pr_Parameter
	{
		public const string TableName = "Pr_Parameter";
		public const string col_parameter_group = "col_parameter_group";
		public const string col_parameter_name = "col_parameter_name";
	}
}

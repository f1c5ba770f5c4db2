// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Approved_Step.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Approved_Step
	{
		public const string TableName = "Approved_Step";
		public const string col_configemployeestepid = "col_configemployeestepid";
	}
}

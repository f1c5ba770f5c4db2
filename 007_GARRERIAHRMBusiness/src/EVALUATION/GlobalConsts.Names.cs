// Names that Hr_EmployeeContract_EvaluationNew.cs read as GlobalConsts.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GlobalConsts
	{
		public const string _HRM_ = "_HRM_";
	}
}

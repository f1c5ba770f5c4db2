// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Pr_SearchType.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Pr_SearchType
	{
		public const string ADVANCE = "ADVANCE";
	}
}

// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Configemployeestep.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Configemployeestep
	{
		public const string col_create_date = "col_create_date";
		public const string col_modify_date = "col_modify_date";
	}
}

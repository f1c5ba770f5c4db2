// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs read as Hr_Organization.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Organization
	{
		public const string TableName = "Hr_Organization";
		public const string col_organization_id = "col_organization_id";
	}
}

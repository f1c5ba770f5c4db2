// Names that Hr_Uniform_Exchange.cs read as EmployeeSQL.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class EmployeeSQL
	{
		public const string SQL_SELECT_VIEW_EMPLOYEE_EMA = "";
	}
}

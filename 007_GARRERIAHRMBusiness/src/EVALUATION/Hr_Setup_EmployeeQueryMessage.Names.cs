// Names that Hr_Setup_Employee_KPI.cs read as Hr_Setup_EmployeeQueryMessage.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Setup_EmployeeQueryMessage
	{
		public const string QuerySelectActiveEmployee = "";
	}
}

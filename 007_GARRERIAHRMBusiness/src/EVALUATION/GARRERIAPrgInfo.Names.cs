// Names that Hr_Employee_Kpi.cs read as GARRERIAPrgInfo.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIAPrgInfo
	{
		public const string EVALUATION_EMPLOYEE_INPUT_KPI = "EVALUATION_EMPLOYEE_INPUT_KPI";
	}
}

// Names that Hr_Employee_Kpi_Summary.EditAndKpiPoints.cs read as ComboMaster.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class ComboMaster
	{
		public static class DataCode
		{
			public const string HrKpiPerOrgan = "HrKpiPerOrgan";
			public const string HrKpiType002 = "HrKpiType002";
		}
	}
}

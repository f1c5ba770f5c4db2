// Names that Hr_Employee_Kpi_Summary.EditAndKpiPoints.cs read as DtName.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class DtName
	{
		public const string Table_00 = "Table_00";
		public const string Table_01 = "Table_01";
	}
}

// Names that Hr_Employee_Kpi.cs read as PartnerShipManagement.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class PartnerShipManagement
	{
		public const string Eva_Employees = "Eva_Employees";
		public const string Kpi_Level_Point_1 = "Kpi_Level_Point_1";
		public const string Kpi_Level_Point_3 = "Kpi_Level_Point_3";
		public const int Not_Edit = 0;
		public const string Review_Employees = "Review_Employees";
		public const string Reviewed_KPI = "Reviewed_KPI";
	}
}

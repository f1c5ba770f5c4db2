// Names that Hr_Employee_Kpi_Summary.GetEmployeePosition.cs read as CSAGlobal.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class CSAGlobal
	{
		public const string v13821 = "";
	}
}

// Names that Hr_Employee_Kpi.cs read as GARRERIASqlID.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIASqlID
	{
		public const string CATEGORY = "CATEGORY";
		public const string CLOSE_BRACKET = "";
		public const string DEPARTMENT = "DEPARTMENT";
		public const string EMPLOYEE = "EMPLOYEE";
		public const string EVALUATION_TYPE = "EVALUATION_TYPE";
		public const string KPI_LEVEL = "KPI_LEVEL";
		public const string SEPARATOR_ID = "SEPARATOR_ID";
	}
}

// Names that Hr_Position_Kpi.cs read as TableNames.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class TableNames
	{
		public const string HR_EVALUATION_PERIOD_TABLE = "HR_EVALUATION_PERIOD_TABLE";
		public const string HR_LINE_TABLE = "HR_LINE_TABLE";
		public const string HR_POSITION_KPI_SETUP_TABLE = "HR_POSITION_KPI_SETUP_TABLE";
		public const string HR_POSITION_LEVEL_TABLE = "HR_POSITION_LEVEL_TABLE";
		public const string HR_POSITION_TABLE = "HR_POSITION_TABLE";
		public const string Hr_Position_Kpi_TABLE = "Hr_Position_Kpi_TABLE";
		public const string STA_COLOR_TABLE = "STA_COLOR_TABLE";
		public const string SYS_USER_TABLE = "SYS_USER_TABLE";
	}
}

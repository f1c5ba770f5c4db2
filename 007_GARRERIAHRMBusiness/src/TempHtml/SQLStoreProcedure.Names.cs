// Names that Rpt_Leave_Hour_Import.cs read as SQLStoreProcedure.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SQLStoreProcedure
	{
		public const string USPGET_HR_EMPLOYEE_VIEW_BY_IDS = "USPGET_HR_EMPLOYEE_VIEW_BY_IDS";
		public const string USPGET_SYS_REPORT_LEAVE_VIEW = "USPGET_SYS_REPORT_LEAVE_VIEW";
	}
}

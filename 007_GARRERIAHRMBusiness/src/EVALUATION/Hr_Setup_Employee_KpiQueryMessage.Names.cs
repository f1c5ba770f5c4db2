// Names that Hr_Setup_Employee_KPI.cs read as Hr_Setup_Employee_KpiQueryMessage.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Setup_Employee_KpiQueryMessage
	{
		public const string AndEndDateCondition = "AndEndDateCondition";
		public const string AndEndDateTo = "AndEndDateTo";
		public const string AndFrKeyCondition = "AndFrKeyCondition";
		public const string AndFrKeyInList = "AndFrKeyInList";
		public const string AndKpiIdInList = "AndKpiIdInList";
		public const string AndStartDateFrom = "AndStartDateFrom";
		public const string QuerySeparator = "";
	}
}

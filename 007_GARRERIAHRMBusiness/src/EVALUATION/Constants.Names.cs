// Names that Evaluation_Plan_Ins_Emp.cs, Evaluation_Plan_Org_Detail.cs, Hr_Emp_Kpi_New.2.cs ... read as Constants.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Constants
	{
		public const string Aspect = "Aspect";
		public const int BEGIN_INDEX = 0;
		public const int BEGIN_ROW = 0;
		public const string Evaluator = "Evaluator";
		public const string NOT_SORT = "NOT_SORT";
		public const string SERVER_DATETIME = "SERVER_DATETIME";
		public const string VIEW_ORG_CHART_NAME = "VIEW_ORG_CHART_NAME";
		public static class TABLE
		{
			public const int HR_EMPLOYEE = 0;
			public const string HR_EMPLOYEE_CHECK_POINT = "HR_EMPLOYEE_CHECK_POINT";
			public const int HR_EMPLOYEE_CHECK_POINT_DETAIL = 0;
			public const int HR_EMPLOYEE_CHECK_POINT_EVALUATION = 0;
			public const string HR_EMPLOYEE_CHECK_POINT_SYSTEM = "HR_EMPLOYEE_CHECK_POINT_SYSTEM";
			public const int HR_EVA_CONVERT_RESULT = 0;
			public const string HR_EVA_TRAINED_TEMPLATE = "HR_EVA_TRAINED_TEMPLATE";
		}
	}
}

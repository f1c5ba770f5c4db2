// Names that Evaluation_Plan_Ins_Emp.cs, Evaluation_Plan_Org_Detail.cs, Hr_Emp_Kpi_New.LoadFields.cs ... read as Constants.X.
// The flags passed as FieldManager.GetFieldInfo's last (nullable) argument are bool, true as its default.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Constants
	{
		public const string Aspect = "Aspect";
		public const int BEGIN_INDEX = 0;
		public const int BEGIN_ROW = 0;
		public const string Evaluator = "Evaluator";
		public const bool NOT_SORT = true;
		public const string SERVER_DATETIME = "SERVER_DATETIME";
		public const string VIEW_ORG_CHART_NAME = "VIEW_ORG_CHART_NAME";
		public static class TABLE
		{
			public const string HR_EMPLOYEE = "HR_EMPLOYEE";
			public const string HR_EMPLOYEE_CHECK_POINT = "HR_EMPLOYEE_CHECK_POINT";
			public const string HR_EMPLOYEE_CHECK_POINT_DETAIL = "HR_EMPLOYEE_CHECK_POINT_DETAIL";
			public const string HR_EMPLOYEE_CHECK_POINT_EVALUATION = "HR_EMPLOYEE_CHECK_POINT_EVALUATION";
			public const string HR_EMPLOYEE_CHECK_POINT_SYSTEM = "HR_EMPLOYEE_CHECK_POINT_SYSTEM";
			public const string HR_EVA_CONVERT_RESULT = "HR_EVA_CONVERT_RESULT";
			public const string HR_EVA_TRAINED_TEMPLATE = "HR_EVA_TRAINED_TEMPLATE";
		}
	}
}

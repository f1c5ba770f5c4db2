// Names that Hr_Emp_Cross_Point.cs read as HRM.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class HRM
	{
		public static class TN
		{
			public const string CATEGORY = "CATEGORY";
			public const string HR_DEPARTMENT = "HR_DEPARTMENT";
			public const string HR_EMPLOYEE_INFO_3 = "HR_EMPLOYEE_INFO_3";
			public const string HR_EVALUATION_LIST = "HR_EVALUATION_LIST";
			public const string HR_POSITION = "HR_POSITION";
			public const string HR_POSITION_EVALUATIUON = "HR_POSITION_EVALUATIUON";
			public const string HR_POSITION_KPI = "HR_POSITION_KPI";
		}
	}
}

// Names that Hr_Setup_Employee_KPI.cs read as GlobalConst.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GlobalConst
	{
		public const string ORDER = "ORDER";
		public const string STRING_SYSTEM_INT32 = "STRING_SYSTEM_INT32";
		public const string TABLE_HR_CATEGORY_PERFORMANCE = "TABLE_HR_CATEGORY_PERFORMANCE";
		public const string TABLE_HR_DISTINCT = "TABLE_HR_DISTINCT";
		public const string TABLE_HR_SETUP_EMPLOYEE_KPI = "TABLE_HR_SETUP_EMPLOYEE_KPI";
	}
}

// Names that Hr_Employee_Kpi.cs read as GARRERIASqlID.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIASqlID
	{
		public const string ALL_KPI_CATEGORY_BASE_LEVEL = "ALL_KPI_CATEGORY_BASE_LEVEL";
		public const string AND_STATUS_USER_ACTIVE = "AND_STATUS_USER_ACTIVE";
		public const string CATEGORY = "CATEGORY";
		public const string CLOSE_BRACKET = "";
		public const string DEPARTMENT = "DEPARTMENT";
		public const string DEPARTMENT_BASED_ON_EMPLOYEE = "DEPARTMENT_BASED_ON_EMPLOYEE";
		public const string EMPLOYEE = "EMPLOYEE";
		public const string EMPLOYEE_KPI_AFTER_APPROVAL = "EMPLOYEE_KPI_AFTER_APPROVAL";
		public const string EMPLOYEE_KPI_BLANK = "EMPLOYEE_KPI_BLANK";
		public const string END_LIKE = "END_LIKE";
		public const string EVALUATION_TYPE = "EVALUATION_TYPE";
		public const string Employee_KPI_END = "Employee_KPI_END";
		public const string KPI_LEVEL = "KPI_LEVEL";
		public const string MAIN_BASE_KPI = "MAIN_BASE_KPI";
		public const string POSITION_NAME_BASED_ON_EMPLOYEE = "POSITION_NAME_BASED_ON_EMPLOYEE";
		public const string REVIEWED_KPI_PERSONAL = "REVIEWED_KPI_PERSONAL";
		public const string SEPARATOR_ID = "SEPARATOR_ID";
		public const string SUM_KPI_BASE_ON_BUIDING = "SUM_KPI_BASE_ON_BUIDING";
		public const string SUM_KPI_BASE_ON_DEPARTMENT = "SUM_KPI_BASE_ON_DEPARTMENT";
		public const string SUM_KPI_BASE_ON_DEPARTMENT1 = "SUM_KPI_BASE_ON_DEPARTMENT1";
		public const string SUM_KPI_BASE_ON_EVALUATION = "SUM_KPI_BASE_ON_EVALUATION";
		public const string SUM_KPI_BASE_ON_GROUP_POSITION = "SUM_KPI_BASE_ON_GROUP_POSITION";
		public const string SUM_KPI_BASE_ON_GROUP_POSITION1 = "SUM_KPI_BASE_ON_GROUP_POSITION1";
		public const string SUM_KPI_BASE_ON_POSITION = "SUM_KPI_BASE_ON_POSITION";
		public const string SUM_KPI_BASE_ON_POSITION1 = "SUM_KPI_BASE_ON_POSITION1";
		public const string WHERE_EMPLOYEE_ID_C = "WHERE_EMPLOYEE_ID_C";
		public const string WHERE_EMPLOYEE_ID_IN_DR = "WHERE_EMPLOYEE_ID_IN_DR";
	}
}

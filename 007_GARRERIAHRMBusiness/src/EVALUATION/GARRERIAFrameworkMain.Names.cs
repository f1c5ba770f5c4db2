// Names that Hr_Employee_Kpi.cs read as GARRERIAFrameworkMain.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIAFrameworkMain
	{
		public const string CATEGORY = "CATEGORY";
		public const string CATEGORY_ID = "CATEGORY_ID";
		public const string CATEGORY_NAME = "CATEGORY_NAME";
		public const string CAUSES_HAS_BEEN_COMPLETE_SOLUTION = "CAUSES_HAS_BEEN_COMPLETE_SOLUTION";
		public const string CAUSES_HAS_BEEN_COMPLETE_SOLUTION_CHECK = "CAUSES_HAS_BEEN_COMPLETE_SOLUTION_CHECK";
		public const string COMMENT = "COMMENT";
		public const string COMMENT1 = "COMMENT1";
		public const string COMMENT_APPROVE = "COMMENT_APPROVE";
		public const string COMMENT_CHECK = "COMMENT_CHECK";
		public const string COMPLETION_PERCENT = "COMPLETION_PERCENT";
		public const string CREATE_USER = "CREATE_USER";
		public const string DEPARTMENT = "DEPARTMENT";
		public const string DEPARTMENT_ID = "DEPARTMENT_ID";
		public const string EMPLOYEE = "EMPLOYEE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EMPLOYEE_ID_CROSS = "EMPLOYEE_ID_CROSS";
		public const string EMPLOYEE_ID_REVIEWED = "EMPLOYEE_ID_REVIEWED";
		public const string EMPLOYEE_ID_UPDATE = "EMPLOYEE_ID_UPDATE";
		public const string EMPLOYEE_KPI_ID = "EMPLOYEE_KPI_ID";
		public const string END_DATE = "END_DATE";
		public const string EVALUATION_TYPE = "EVALUATION_TYPE";
		public const string E_MAIL = "E_MAIL";
		public const string GROUP_ID = "GROUP_ID";
		public const string GROUP_POSITION_ID = "GROUP_POSITION_ID";
		public const string KPI_ID = "KPI_ID";
		public const string KPI_LEVEL = "KPI_LEVEL";
		public const string KPI_LEVEL_POINT1 = "KPI_LEVEL_POINT1";
		public const string KPI_LEVEL_POINT1_FISRT = "KPI_LEVEL_POINT1_FISRT";
		public const string KPI_LEVEL_POINT1_VALUE = "KPI_LEVEL_POINT1_VALUE";
		public const string KPI_LEVEL_POINT3 = "KPI_LEVEL_POINT3";
		public const string KPI_LEVEL_POINT3_FISRT = "KPI_LEVEL_POINT3_FISRT";
		public const string KPI_LEVEL_POINT3_VALUE = "KPI_LEVEL_POINT3_VALUE";
		public const string KPI_LEVEL_POINT5 = "KPI_LEVEL_POINT5";
		public const string KPI_LEVEL_POINT5_FISRT = "KPI_LEVEL_POINT5_FISRT";
		public const string KPI_LEVEL_POINT5_VALUE = "KPI_LEVEL_POINT5_VALUE";
		public const string KPI_NAME = "KPI_NAME";
		public const string OBJECT_PROCEDURE_ID = "OBJECT_PROCEDURE_ID";
		public const string OBJECT_RESULT_ID = "OBJECT_RESULT_ID";
		public const string OBJECT_RESULT_NAME = "OBJECT_RESULT_NAME";
		public const string PERFORMANCE_UNIT_ID = "PERFORMANCE_UNIT_ID";
		public const string POINT = "POINT";
		public const string POINT_APPROVE = "POINT_APPROVE";
		public const string POINT_CHECK = "POINT_CHECK";
		public const string POINT_FIRST = "POINT_FIRST";
		public const string POINT_TYPE_ID = "POINT_TYPE_ID";
		public const string POINT_VALUE = "POINT_VALUE";
		public const string POSITION_HISTORY_ID = "POSITION_HISTORY_ID";
		public const string POSITION_ID = "POSITION_ID";
		public const string POSITION_NAME_CHECK = "POSITION_NAME_CHECK";
		public const string PROCEDURE_NAME = "PROCEDURE_NAME";
		public const string REALITY_POINT = "REALITY_POINT";
		public const string RESULT_GROUP = "RESULT_GROUP";
		public const string RESULT_GROUP_APPROVED_ID = "RESULT_GROUP_APPROVED_ID";
		public const string RESULT_GROUP_APPROVED_NAME = "RESULT_GROUP_APPROVED_NAME";
		public const string RESULT_GROUP_CHECK = "RESULT_GROUP_CHECK";
		public const string RESULT_GROUP_CHECK_ID = "RESULT_GROUP_CHECK_ID";
		public const string RESULT_GROUP_CHECK_NAME = "RESULT_GROUP_CHECK_NAME";
		public const string RESULT_GROUP_ID = "RESULT_GROUP_ID";
		public const string RESULT_GROUP_NAME = "RESULT_GROUP_NAME";
		public const string START_DATE = "START_DATE";
		public const string STATUS_APPROVED = "STATUS_APPROVED";
		public const string STATUS_APPROVED_ID = "STATUS_APPROVED_ID";
		public const string STATUS_CHECK = "STATUS_CHECK";
		public const string STATUS_CHECK_ID = "STATUS_CHECK_ID";
		public const string STATUS_GROUP = "STATUS_GROUP";
		public const string STATUS_GROUP_ID = "STATUS_GROUP_ID";
		public const string STATUS_GROUP_UNDONE = "STATUS_GROUP_UNDONE";
		public const string TARGET_ACHIEVED = "TARGET_ACHIEVED";
		public const string TARGET_LT = "TARGET_LT";
		public const string TOTAL = "TOTAL";
		public const string TOTAL_APPROVE = "TOTAL_APPROVE";
		public const string TOTAL_CHECK = "TOTAL_CHECK";
		public const string UNIT_RESULT_ID = "UNIT_RESULT_ID";
		public const string UPDATE_DATE = "UPDATE_DATE";
	
		/// <summary>The table the name stands for is the name itself.</summary>
		public static string GetTableName(string name)
		{
			return name;
		}
	}
}

// Names that Step_Position.cs read as ConstantSql.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class ConstantSql
	{
		public const string COL_APPROVED_STACK = "COL_APPROVED_STACK";
		public const string COL_JSON = "COL_JSON";
		public const string COL_SQL_1 = "";
		public const string COL_SQL_10 = "";
		public const string COL_SQL_11 = "";
		public const string COL_SQL_12 = "";
		public const string COL_SQL_2 = "";
		public const string COL_SQL_3 = "";
		public const string COL_SQL_4 = "";
		public const string COL_SQL_5 = "";
		public const string COL_SQL_6 = "";
		public const string COL_SQL_7 = "";
		public const string COL_SQL_8 = "";
		public const string COL_SQL_9 = "";
		public const string COL_STATUS_ID = "COL_STATUS_ID";
		public const string COL_STAUS_EMPLOYEE_PERMISSSION = "COL_STAUS_EMPLOYEE_PERMISSSION";
		public const string COL_STAUS_NEW_LINE = "COL_STAUS_NEW_LINE";
		public const string COL_STAUS_NO_ACTION_APPROVED = "COL_STAUS_NO_ACTION_APPROVED";
		public const string COL_STEP_EMPLOYEE_ID = "COL_STEP_EMPLOYEE_ID";
		public const string COL_STEP_ID = "COL_STEP_ID";
	}
}

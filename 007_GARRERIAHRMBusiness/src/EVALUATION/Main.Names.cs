// Names that Evaluation_Protocol.cs read as Main.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Main
	{
		public static class ColumnName
		{
			public const string CODE_REQ = "CODE_REQ";
			public const string CREATED_BY = "CREATED_BY";
			public const string CREATION_DATE = "CREATION_DATE";
			public const string EMPLOYEE_ID = "EMPLOYEE_ID";
			public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
			public const string EVALUATION_CYCLE = "EVALUATION_CYCLE";
			public const string EVALUATION_DATE = "EVALUATION_DATE";
			public const string EVALUATION_FILE = "EVALUATION_FILE";
			public const string EVALUATION_NAME = "EVALUATION_NAME";
			public const string EVALUATION_NOTE = "EVALUATION_NOTE";
			public const string EVALUATION_OF = "EVALUATION_OF";
			public const string EVALUATION_SCORE = "EVALUATION_SCORE";
			public const string EVALUATION_SCORE_FIGURES = "EVALUATION_SCORE_FIGURES";
			public const string IS_DEMO = "IS_DEMO";
			public const string JOB_TRAN_ID = "JOB_TRAN_ID";
			public const string MODIFIED_BY = "MODIFIED_BY";
			public const string MODIFIED_DATE = "MODIFIED_DATE";
			public const string NAME = "NAME";
			public const string PLAN_NO = "PLAN_NO";
			public const string PR_KEY = "PR_KEY";
			public const string PR_KEY_COPY = "PR_KEY_COPY";
			public const string STATUS_ID = "STATUS_ID";
			public const string STATUS_NAME = "STATUS_NAME";
			public const string TABLE_NAME = "ColumnName";
			public const string TYPE_ID = "TYPE_ID";
			public const string TYPE_NAME = "TYPE_NAME";
			public const string WORK_TIME_ID = "WORK_TIME_ID";
		}
		public static class CoreColumnName
		{
			public const string IS_DEMO = "IS_DEMO";
			public const string MANAGER_ID = "MANAGER_ID";
			public const string ORGANIZATION_ID = "ORGANIZATION_ID";
			public const string POSITION_ID = "POSITION_ID";
		}
		public static class TableName
		{
			public const string EVALUATION_PROTOCOL = "EVALUATION_PROTOCOL";
			public const string EVALUATION_TYPE = "EVALUATION_TYPE";
			public const string GN_WORK_TIME = "GN_WORK_TIME";
			public const string HR_EMPLOYEE_INFO = "HR_EMPLOYEE_INFO";
			public const string HR_EMPLOYEE_INFO_INFO = "HR_EMPLOYEE_INFO_INFO";
			public const string HR_ORGANIZATION = "HR_ORGANIZATION";
			public const string HR_POSITION = "HR_POSITION";
			public const string JOB_TRAN = "JOB_TRAN";
			public const string STATUS = "STATUS";
			public const string STATUS_STEP = "STATUS_STEP";
			public const string WS_BOOKING = "WS_BOOKING";
		}
	}
}

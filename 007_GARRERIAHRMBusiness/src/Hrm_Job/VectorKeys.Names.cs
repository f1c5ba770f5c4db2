// Names that Hr_Employee_Task_Assign.ZaloAndReminders.cs read as GARRERIA.Global.VectorKeys.X.
namespace GARRERIA.Global
{
	internal static partial class VectorKeys
	{
		public const string GARRERIA_SYS_USER = "GARRERIA_SYS_USER";
		public const string HR_ERROR_LOG_TYPE = "HR_ERROR_LOG_TYPE";
		public const string HR_TASK_ASSIGN = "HR_TASK_ASSIGN";
		public const string HR_TASK_ASSIGN_KEYS = "HR_TASK_ASSIGN_KEYS";
		public const string HR_TASK_ASSIGN_LIS_KEY = "HR_TASK_ASSIGN_LIS_KEY";
		public const string HR_TASK_ASSIGN_REMIND_DAY = "HR_TASK_ASSIGN_REMIND_DAY";
		public const string JOB_TASK_CODE = "JOB_TASK_CODE";
		public const string ZALO_ADDRESS = "ZALO_ADDRESS";
	}
}

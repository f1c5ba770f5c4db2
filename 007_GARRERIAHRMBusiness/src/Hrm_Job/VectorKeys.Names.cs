// Names that Hr_Employee_Task_Assign.11.cs read as GARRERIA.Global.VectorKeys.X.
namespace GARRERIA.Global
{
	internal static partial class VectorKeys
	{
		public const string HR_TASK_ASSIGN_KEYS = "HR_TASK_ASSIGN_KEYS";
		public const string HR_TASK_ASSIGN_LIS_KEY = "HR_TASK_ASSIGN_LIS_KEY";
	}
}

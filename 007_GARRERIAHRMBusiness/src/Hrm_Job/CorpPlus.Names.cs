// Names that Hr_Employee_Task_Assign.LoadOtherDm.cs read as CorpPlus.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class CorpPlus
	{
		public static class CPlusBusiness
		{
			public static class CPlus_Task_Assign
			{
				public const string DMLNV = "DMLNV";
				public const string TASK_ASSIGN_CODE = "TASK_ASSIGN_CODE";
				public const string TASK_ASSIGN_NAME = "TASK_ASSIGN_NAME";
			}
		}
	}
}

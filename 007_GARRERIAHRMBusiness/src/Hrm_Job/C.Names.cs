// Names that Hr_Employee_Task_Assign.CreateAutoTasks.cs read as C.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class C
	{
		public static class Info
		{
			public static class Global
			{
				public static class ValueConstants
				{
					public const string Yes = "Yes";
				}
			}
		}
	}
}

// Names that Hr_Employee_Task_Assign.SendEmail.cs read as Properties.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Properties
	{
		public static class Resources
		{
			public const string Hr_Employee_Task_Assign = "Hr_Employee_Task_Assign";
		}
	}
}

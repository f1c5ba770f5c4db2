// Names that Hr_Employee_Task_Assign.ZaloAndReminders.cs read as ComVar.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class ComVar
	{
		public const string pContent = "pContent";
		public const string pKEY_ID = "pKEY_ID";
	}
}

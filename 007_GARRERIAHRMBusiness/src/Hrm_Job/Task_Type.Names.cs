// Names that Hr_Employee_Task_Assign.LoadOtherDm.cs read as Task_Type.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Task_Type
	{
		public const string DISPLAY_MEMBER = "DISPLAY_MEMBER";
		public const string VALUE_MEMBER = "VALUE_MEMBER";
	}
}

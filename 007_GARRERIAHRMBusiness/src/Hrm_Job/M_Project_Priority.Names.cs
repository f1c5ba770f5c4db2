// Names that Hr_Employee_Task_Assign_Gantt.cs read as M_Project_Priority.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class M_Project_Priority
	{
		public const string TABLE_NAME = "M_Project_Priority";
	}
}

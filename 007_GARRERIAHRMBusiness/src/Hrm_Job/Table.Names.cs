// Names that Hr_Employee_Task_Assign_Gantt.cs read as Table.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Table
	{
		public const string TABLE_NAME = "Table";
	}
}

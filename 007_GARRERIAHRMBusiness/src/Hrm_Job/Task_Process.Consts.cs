// Names that Hr_Employee_Task_Assign.LoadOtherDm.cs, Hr_Employee_Task_Assign.ProjectNamesAndLoadById.cs, Hr_Employee_Task_Assign.UpdateGantt.cs read as Task_Process.X.Y.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public partial class Task_Process
	{
		public const string Approved = "Approved";
		public const string Canceled = "Canceled";
		public const string Completed = "Completed";
		public const string DMLNV = "DMLNV";
		public const string WaitApprove = "WaitApprove";
	}
}

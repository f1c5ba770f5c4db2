// Members that Hr_Employee_Task_Assign reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public partial class Hr_Employee_Task_Assign
	{
		public const string Hr_Employee_Task_Assign_v1 = "Hr_Employee_Task_Assign_v1";
		public const string Hr_Employee_Task_Project_Sourerce = "Hr_Employee_Task_Project_Sourerce";
		public Hr_Employee_Task_Assign_Detail _Hr_Employee_Task_Assign_Detail;
		public Job_Tran_File_Attach _Job_Tran_File_Attach;
		public Job_Transaction _Job_Transaction;
	}
}

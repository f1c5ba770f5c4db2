// Names that Dm_Project.cs, Hr_Employee_Task_Assign.LoadOtherDm.cs read as Job_Priority_Level.X.Y.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public static partial class Job_Priority_Level
	{
		public const string DMLNV = "DMLNV";
		public const string HR_JOB_PRIORITY_LEVEL = "HR_JOB_PRIORITY_LEVEL";
	}
}

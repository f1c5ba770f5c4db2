// Names that Hr_Employee_Task_Assign.LoadOtherDm.cs read as Project_Job.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Project_Job
	{
		public const string DMLNV = "DMLNV";
		public const string PROJECT_JOB_CODE = "PROJECT_JOB_CODE";
		public const string PROJECT_JOB_NAME = "PROJECT_JOB_NAME";
	}
}

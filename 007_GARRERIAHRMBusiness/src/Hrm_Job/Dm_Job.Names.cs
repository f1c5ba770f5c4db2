// Names that Hr_Employee_Task_Assign.LoadOtherDm.cs read as Dm_Job.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Dm_Job
	{
		public const string DISPLAY_MEMBER = "DISPLAY_MEMBER";
		public const string DMLNV = "DMLNV";
		public const string JOB_2 = "JOB_2";
		public const string VALUE_MEMBER = "VALUE_MEMBER";
	}
}

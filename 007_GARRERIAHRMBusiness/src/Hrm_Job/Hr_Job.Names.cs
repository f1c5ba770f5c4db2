// Names that Hr_Employee_Task_Assign.LoadOtherDm.cs read as Hr_Job.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Hr_Job
	{
		public const string DISPLAY_MEMBER = "DISPLAY_MEMBER";
		public const string DMLNV = "DMLNV";
		public const string VALUE_MEMBER = "VALUE_MEMBER";
	}
}

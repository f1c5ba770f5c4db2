// Names that Hr_Employee_Task_Assign.LoadOtherDm.cs read as Department_Group.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Department_Group
	{
		public const string DMLNV = "DMLNV";
		public const string VALUE_MEMBER = "VALUE_MEMBER";
	}
}

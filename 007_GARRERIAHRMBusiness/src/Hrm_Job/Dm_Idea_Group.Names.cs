// Names that Hr_Employee_Task_Assign.LoadOtherDm.cs read as Dm_Idea_Group.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Dm_Idea_Group
	{
		public const string DISPLAY_MEMBER = "DISPLAY_MEMBER";
		public const string DMLNV = "DMLNV";
		public const string VALUE_MEMBER = "VALUE_MEMBER";
	}
}

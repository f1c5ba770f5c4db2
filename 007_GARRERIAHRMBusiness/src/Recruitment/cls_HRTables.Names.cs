// Names that Hr_Training_Employee_Sm_Recommend_ImportEx.cs read as cls_HRTables.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class cls_HRTables
	{
		public const string Hr_Training_Employee_Sm_Recommend_Import = "Hr_Training_Employee_Sm_Recommend_Import";
		public const string Pr_Hr_Organization = "Pr_Hr_Organization";
		public const string Training_Employee_Sm_DM_Course = "Training_Employee_Sm_DM_Course";
	}
}

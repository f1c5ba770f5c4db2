// Names that Hr_Training_Employee_Sm_Recommend_ImportEx.cs read as cls_HRSelectCore.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class cls_HRSelectCore
	{
		public const string Training_Employee_Sm_Recommend_ImportEx = "Training_Employee_Sm_Recommend_ImportEx";
	}
}

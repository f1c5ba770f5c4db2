// Names that Hr_Training_Employee_Sm_Recommend_ImportEx.cs read as cls_GARRERIAFields.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class cls_GARRERIAFields
	{
		public const string TableCode = "TableCode";
	}
}

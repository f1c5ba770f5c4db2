// Names that Hr_Training_Employee_With_Content_Tmp.cs read as Din_Dang_Lam_Viec.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Din_Dang_Lam_Viec
	{
		public const string DANG_LAM_VIEC = "DANG_LAM_VIEC";
	}
}

// Names that Job_Tran_Step.LoadDataAndManage.cs read as Lib.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class Lib
	{
		public const string PERSONNEL_IMAGES = "PERSONNEL_IMAGES";
	}
}

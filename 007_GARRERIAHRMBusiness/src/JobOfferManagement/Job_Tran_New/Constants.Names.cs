// Names that Job_Tran_Step.LoadDataAndManage.cs read as Constants.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class Constants
	{
		public const string LoadAll = "LoadAll";
	}
}

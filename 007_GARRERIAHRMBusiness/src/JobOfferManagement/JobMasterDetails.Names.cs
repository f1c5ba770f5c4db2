// Names that Job_Tran_Config.GetTemplateService.cs read as JobMasterDetails.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class JobMasterDetails
	{
		public const string TABLE_NAME = "JobMasterDetails";
	}
}

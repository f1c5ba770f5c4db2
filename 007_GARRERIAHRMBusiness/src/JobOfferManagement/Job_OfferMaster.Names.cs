// Names that Job_Tran_Config.GetTemplateService.cs read as Job_OfferMaster.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_OfferMaster
	{
		public const string TABLE_NAME = "Job_OfferMaster";
	}
}

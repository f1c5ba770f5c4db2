// Names that Job_Tran_Config.GetTemplateService.cs read as Job_AvailableMaster.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_AvailableMaster
	{
		public const string TABLE_NAME = "Job_AvailableMaster";
	}
}

// Names that Job_Tran_Config.GetTemplateService.cs read as Job_OverTimeMaster.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_OverTimeMaster
	{
		public const string TABLE_NAME = "Job_OverTimeMaster";
	}
}

// Names that Job_Tran_Config.GetTemplateService.cs read as Job_ResignMaster.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_ResignMaster
	{
		public const string TABLE_NAME = "Job_ResignMaster";
	}
}

// Names that Job_Tran_Config.GetTemplateService.cs read as Job_MaternityMaster.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_MaternityMaster
	{
		public const string TABLE_NAME = "Job_MaternityMaster";
	}
}

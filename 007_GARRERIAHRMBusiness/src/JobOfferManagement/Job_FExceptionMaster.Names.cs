// Names that Job_Tran_Config.GetTemplateService.cs read as Job_FExceptionMaster.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_FExceptionMaster
	{
		public const string TABLE_NAME = "Job_FExceptionMaster";
	}
}

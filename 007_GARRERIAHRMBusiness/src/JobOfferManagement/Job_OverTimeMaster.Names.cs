// Names that Job_Tran_Config.13.cs read as Job_OverTimeMaster.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_OverTimeMaster
	{
		public const string TABLE_NAME = "Job_OverTimeMaster";
	}
}

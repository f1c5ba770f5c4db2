// Names that Job_Tran_Config.13.cs read as Job_AvailableMaster.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_AvailableMaster
	{
		public const string TABLE_NAME = "Job_AvailableMaster";
	}
}

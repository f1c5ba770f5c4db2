// Names that Job_Tran_Config.SendEmail_Service.cs read as HRM_OMN.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class HRM_OMN
	{
		public const string BEN_P_KEY = "BEN_P_KEY";
	}
}

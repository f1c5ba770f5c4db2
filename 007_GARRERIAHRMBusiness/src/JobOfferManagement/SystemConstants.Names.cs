// Names that Job_Tran_Config.SendEmail_Service.cs read as SystemConstants.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class SystemConstants
	{
		public const string __EnableMail = "__EnableMail";
	}
}

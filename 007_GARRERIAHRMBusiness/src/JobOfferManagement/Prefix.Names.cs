// Names that Job_Tran_Config.SendEmail_Service.cs read as Prefix.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Prefix
	{
		public const string Hrm = "Hrm";
	}
}

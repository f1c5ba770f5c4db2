// Names that Job_Tran_Config.SendEmail_Service.cs read as GARRERIALabelTranslate.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class GARRERIALabelTranslate
	{
		public const string log_send_mail_err2 = "log_send_mail_err2";
		public const string log_send_mail_err_full = "log_send_mail_err_full";
	}
}

// Names that Hr_Notifications_Config.SendEmail_Status.cs reads as GARRERIAGlobalKey.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAGlobalKey
    {
        public const string DisplayName = "DisplayName";
        public const string EmailKit = "EmailKit";
        public const string EnableSsl = "EnableSsl";
        public const string FromAddress = "FromAddress";
        public const string Smtp = "Smtp";
        public const string SmtpPassword = "SmtpPassword";
        public const string SmtpPort = "SmtpPort";
        public const string TimeOut = "TimeOut";
        public const string ToAddress = "ToAddress";
    }
}

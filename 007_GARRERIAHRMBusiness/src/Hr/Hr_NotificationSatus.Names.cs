// Names that HR_Notifications_Config.SendEmailSms.cs reads as Hr_NotificationSatus.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_NotificationSatus
    {
        public const short SentOk = 0;
        public const short Waring = 0;
    }
}

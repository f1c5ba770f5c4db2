// Names that HR_Notifications_Config.4.cs reads as Hr_NotificationSatus.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_NotificationSatus
    {
        public const string SentOk = "SentOk";
        public const string Waring = "Waring";
    }
}

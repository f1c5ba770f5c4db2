// Names that HR_Notifications_Config.SendEmailSms.cs reads as Customize_Localized_MessageID.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Customize_Localized_MessageID
    {
        public const string The_Email_Has_Not_Been_Sent_Successful = "The_Email_Has_Not_Been_Sent_Successful";
    }
}

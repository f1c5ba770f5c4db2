// Names that Hr_Notifications_Config.Send_Notification.cs reads as HiddenText.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HiddenText
    {
        public const string CSS_LOGO_HTML = "CSS_LOGO_HTML";
        public const string FIELD_NAME_MP = "NAME_MP";
        public const string FIELD_NAME_SUPERVISION_RANGE = "NAME_SUPERVISION_RANGE";
    }
}

// Names that Hr_Notifications_Config.Send_Notification.cs reads as VariableName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class VariableName
    {
        public const string Const_Common_Connectstr = "Const_Common_Connectstr";
        public const string sms_from = "sms_from";
        public const string sms_id = "sms_id";
        public const string sms_to = "sms_to";
        public const string sms_token = "sms_token";
        public const string sms_url = "sms_url";
    }
}

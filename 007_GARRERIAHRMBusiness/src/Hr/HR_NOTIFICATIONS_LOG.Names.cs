// Names that HR_NOTIFICATIONS_LOG.cs reads as HR_NOTIFICATIONS_LOG.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_NOTIFICATIONS_LOG
    {
        public const string _computer = "_computer";
        public const string _computer_ip = "_computer_ip";
        public const string _content = "_content";
        public const string _email_bcc_add = "_email_bcc_add";
        public const string _email_cc_add = "_email_cc_add";
        public const string _email_to_add = "_email_to_add";
        public const string _employee_id = "_employee_id";
        public const string _fr_key = "_fr_key";
        public const string _is_send_email = "_is_send_email";
        public const string _is_send_sms = "_is_send_sms";
        public const string _is_send_zalo = "_is_send_zalo";
        public const string _notifications_type = "_notifications_type";
        public const string _organization_id = "_organization_id";
        public const string _sent_aw = "_sent_aw";
        public const string dbpr_HR_NOTIFICATIONS_LOG = "dbpr_HR_NOTIFICATIONS_LOG";
    }
}

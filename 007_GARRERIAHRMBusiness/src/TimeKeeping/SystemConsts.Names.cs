// Names that Hr_Time_Work_V4_Tmp.Sent_Email.cs read as SystemConsts.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SystemConsts
    {
        public const string EMP_EMAIL_CC = "EMP_EMAIL_CC";
        public const string SEND_MAIL_MAIL_FROM = "SEND_MAIL_MAIL_FROM";
        public const string SEND_MAIL_PASSWORD = "SEND_MAIL_PASSWORD";
        public const string SEND_MAIL_SERVER_NAME = "SEND_MAIL_SERVER_NAME";
        public const string SEND_MAIL_SERVER_PORT = "SEND_MAIL_SERVER_PORT";
        public const string SEND_MAIL_TIMEOUT = "SEND_MAIL_TIMEOUT";
        public const string SEND_MAIL_USE_MAILKIT = "SEND_MAIL_USE_MAILKIT";
        public const string SEND_MAIL_USE_SSL = "SEND_MAIL_USE_SSL";
        public const string SEND_MAIL_WORKING_TIME_SUBJECT = "SEND_MAIL_WORKING_TIME_SUBJECT";
        public const string SEND_MAIL_WORKING_TIME_TEMPLATE = "SEND_MAIL_WORKING_TIME_TEMPLATE";
        public const string TIME_SEND_EMAIL_CC = "TIME_SEND_EMAIL_CC";
    }
}

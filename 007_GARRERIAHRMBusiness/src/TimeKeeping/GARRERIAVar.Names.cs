// Names that Hr_Calculate_Timer_Log.cs read as GARRERIAVar.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAVar
    {
        public const string Mail_From = "Mail_From";
        public const string Mail_FromDisplayName = "Mail_FromDisplayName";
        public const string Mail_Notice_Service_to = "Mail_Notice_Service_to";
        public const string Mail_Password = "Mail_Password";
        public const string Mail_Port = "Mail_Port";
        public const string Mail_SMTPHost = "Mail_SMTPHost";
        public const string Mail_SSLEnable = "Mail_SSLEnable";
        public const string Mail_TimeOut = "Mail_TimeOut";
        public const string Mail_Using_Mailkit = "Mail_Using_Mailkit";
    }
}

// Names that Hr_Notifications_Config.SendEmail_Status.cs reads as NotifyFileType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class NotifyFileType
    {
        public const string HTML = "HTML";
    }
}

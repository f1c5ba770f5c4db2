// Names that Hr_Notifications_Config.5.cs reads as NotifyFileType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class NotifyFileType
    {
        public const string HTML = "HTML";
    }
}

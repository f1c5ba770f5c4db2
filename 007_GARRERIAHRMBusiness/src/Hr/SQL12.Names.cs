// Names that Hr_Notifications_Config.SendEmail_Status.cs reads as SQL12.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQL12
    {
        public const string HR_NOTIFICATIONS_CONFIG_FILE_BY_PR_KEY = "HR_NOTIFICATIONS_CONFIG_FILE_BY_PR_KEY";
    }
}

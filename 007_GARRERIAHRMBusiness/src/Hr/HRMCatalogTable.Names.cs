// Names that HR_Notifications_Config.SendEmailSms.cs reads as HRMCatalogTable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMCatalogTable
    {
        public const string Hr_Configs = "Hr_Configs";
    }
}

// Names that Hr_Notifications_Config.SendEmail_Status.cs reads as ObjectFields.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ObjectFields
    {
        public const string Hr_Notifications_Config = "Hr_Notifications_Config";
    }
}

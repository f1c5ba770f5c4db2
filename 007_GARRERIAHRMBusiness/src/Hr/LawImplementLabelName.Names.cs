// Names that Hr_Notifications_Config.Send_Notification.cs reads as LawImplementLabelName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class LawImplementLabelName
    {
        public const string Label_Tolower = "Label_Tolower";
    }
}

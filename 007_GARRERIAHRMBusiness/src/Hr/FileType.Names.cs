// Names that Hr_Notifications_Config.Send_Notification.cs reads as FileType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FileType
    {
        public const string Image2_PNG = "Image2_PNG";
    }
}

// Names that Hr_Notification.cs reads as MessageUtil.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MessageUtil
    {
        public const string CAN_NOT_REMOVED = "CAN_NOT_REMOVED";
        public const string NotRolesDeleted = "NotRolesDeleted";
    }
}

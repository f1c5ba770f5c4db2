// Names that Hr_Notifications_Config.Send_Notification.cs reads as Hr_Notifications_Const_Label.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Notifications_Const_Label
    {
        public const string EMPLOYEE_NAME_INSERT = "";
        public const string EMPLOYEE_NAME_WORKOFF_INSERT = "";
        public const string SUPERVISION_RANGE_NAME_WORKOFF_INSERT = "";
    }
}

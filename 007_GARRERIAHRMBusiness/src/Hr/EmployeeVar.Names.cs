// Names that Hr_Notifications_Config.Send_Notification.cs reads as EmployeeVar.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class EmployeeVar
    {
        public const string ACCOUNT_NO_BANK = "ACCOUNT_NO_BANK";
        public const string Hr_Dept_ID = "Hr_Dept_ID";
        public const string Hr_Employee_Status_ID = "Hr_Employee_Status_ID";
    }
}

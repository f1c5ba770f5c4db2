// Names that Hr_Notification.cs reads as Tab.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Tab
    {
        public const string HR_NOTIFICATION_TYPE = "HR_NOTIFICATION_TYPE";
        public const string Hr_Job_Tran_Config_Employee_Step = "Hr_Job_Tran_Config_Employee_Step";
        public const string Hr_Notification_Detail = "Hr_Notification_Detail";
        public const string Hr_Notification_Employee = "Hr_Notification_Employee";
        public const string Hr_Notification_List = "Hr_Notification_List";
        public const string Hr_Notification_SendEmail = "Hr_Notification_SendEmail";
        public const string Hr_Notification_SendZalo = "Hr_Notification_SendZalo";
        public const string Hr_position = "Hr_position";
        public const string Job_Tran_Config_Employee_Step = "Job_Tran_Config_Employee_Step";
        public const string Job_Tran_STATUS = "Job_Tran_STATUS";
        public const string hr_employee = "hr_employee";
    }
}

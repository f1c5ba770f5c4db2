// Names that Hr_Employee_Education.cs reads as Message_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Message_Table
    {
        public const string g_LOG_EMPLOYEE_ID = "g_LOG_EMPLOYEE_ID";
        public const string g_LOG_PK = "g_LOG_PK";
        public const string g_LOG_USER_ID = "g_LOG_USER_ID";
        public const string g_LOG_USER_MACHINE = "g_LOG_USER_MACHINE";
    }
}

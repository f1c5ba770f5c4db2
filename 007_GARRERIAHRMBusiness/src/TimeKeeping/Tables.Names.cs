// Names that Dm_Time_CheckInOut.cs, Dm_Time_Device.DeviceControl.cs, Hr_Employee_Situation_Month.cs read as Tables.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Tables
    {
        public const string CP_LEAVE_GROUP = "CP_LEAVE_GROUP";
        public static class Dm_Time_Device
        {
            public const string TableName = "TableName";
        }
        public static class Dm_Time_Machines
        {
            public const string CommKey = "CommKey";
            public const string ConnectionType = "ConnectionType";
            public const string IpAddress = "IpAddress";
            public const string Port = "Port";
            public const string Status = "Status";
            public const string TableName = "TableName";
        }
        public const string ENROLL_EMPLOYEES = "ENROLL_EMPLOYEES";
        public const string HR_EMPLOYEESHIFT = "HR_EMPLOYEESHIFT";
        public const string HR_EMPLOYEE_SITUATION_MONTH = "HR_EMPLOYEE_SITUATION_MONTH";
        public const string HR_OVERTIME = "HR_OVERTIME";
        public const string HR_STANDDAYOFF = "HR_STANDDAYOFF";
        public const string HR_STANDWORKINGTIME = "HR_STANDWORKINGTIME";
        public const string PR_CP_LEAVEDAY_GROUP = "PR_CP_LEAVEDAY_GROUP";
        public const string PR_HR_EMPLOYEE_SITUATION = "PR_HR_EMPLOYEE_SITUATION";
        public const string PR_HR_ORGANIZATION = "PR_HR_ORGANIZATION";
        public const string TIME_CHECKINOUT = "TIME_CHECKINOUT";
    }
}

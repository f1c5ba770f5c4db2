// Names that Hr_Employee_Alarm.cs reads as Hr_Emp_Overtime_Request_Info.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Emp_Overtime_Request_Info
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}

// Names that List_Employee_Group_Mail.cs reads as HR_Employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_Employee
    {
        public const string day_start = "day_start";
        public const string employee_id = "employee_id";
        public const string employee_status = "employee_status";
        public const string exchange_select = "";
    }
}

// Names that List_Employee_Group_Mail.cs reads as HR_Employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_Employee
    {
        public static class fields
        {
            public const string cost_code = "cost_code";
            public const string email_company = "email_company";
            public const string full_name = "full_name";
        }
        public const string day_start = "day_start";
        public const string employee_id = "employee_id";
        public const string employee_status = "employee_status";
        public const string exchange_select = "";
    }
}

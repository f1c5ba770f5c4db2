// Names that Si_Ins_Employee.cs read as Hr_Employee.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Hr_Employee
    {
        public const string ACTUALSALARY = "ACTUALSALARY";
        public const string ACTUAL_SUPERANNUATION = "ACTUAL_SUPERANNUATION";
        public const string BASIC_ACTUAL_SALARY = "BASIC_ACTUAL_SALARY";
        public const string DEPARTMENT_ID = "DEPARTMENT_ID";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FULL_NAME = "FULL_NAME";
        public const string HR_EMPLOYEE = "HR_EMPLOYEE";
    }
}

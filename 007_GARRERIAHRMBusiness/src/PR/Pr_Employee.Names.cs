// Names that Pr_Employee_Salary_NS.CreateTimeSheet_TP.cs, Pr_Employee_Salary_Eva.ColumnUpdates.cs, Pr_Employee_Salary_Year.Get_BeginOut_FromTo_ByEmpID.cs ... read as Pr_Employee.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Employee
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EmployeeID = "EmployeeID";
        public const string LockShift = "LockShift";
        public static class Pr_Employee_Column
        {
            public const string Last_Date = "Last_Date";
            public const string Organization_ID = "Organization_ID";
            public const string Status_Code = "Status_Code";
        }
        public const string pr_Employee_Table_name = "pr_Employee_Table_name";
    }
}

// Names that Pr_Employee_Salary_Year.LoadDataAndConfig.cs read as Fs_Employees.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Fs_Employees
    {
        public static class COL
        {
            public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        }
    }
}

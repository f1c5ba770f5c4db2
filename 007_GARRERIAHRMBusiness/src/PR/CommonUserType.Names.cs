// Names that Pr_Employee_Salary_Advance.cs read as CommonUserType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class CommonUserType
    {
        public const string CHECKER_ID = "CHECKER_ID";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}

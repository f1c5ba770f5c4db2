// Names that Pr_Employee_Salary_V1.cs read as GlobalObjectsFramework.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GlobalObjectsFramework
    {
        public const string ctblPR_EMPLOYEE_SALARY = "ctblPR_EMPLOYEE_SALARY";
    }
}

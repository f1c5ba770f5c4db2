// Names that Pr_Employee_Salary_Eva.cs read as PrEmployeeSalaryEvaRule.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrEmployeeSalaryEvaRule
    {
        public const int ROUND_5_UP = 0;
    }
}

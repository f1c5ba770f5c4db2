// Names that Pr_Employee_Salary_Eva.cs read as PrEmployeeSalaryEvaRule.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrEmployeeSalaryEvaRule
    {
        public const string ROUND_5_UP = "ROUND_5_UP";
    }
}

// Names that Pr_Employee_Salary_Eva.cs read as Pr_Employee_Salary_EvaRule.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Employee_Salary_EvaRule
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}

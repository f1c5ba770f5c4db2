// Names that Pr_Employee_Salary_Advance.cs read as Pr_Salary_Status_Config.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Salary_Status_Config
    {
        public const string STS_UNPAID = "STS_UNPAID";
    }
}

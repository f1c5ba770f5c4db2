// Names that Pr_Employee_Salary_Advance.cs read as ConfigLevel.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ConfigLevel
    {
        public const string LEVEL_APPROVE_MANAGER = "LEVEL_APPROVE_MANAGER";
        public const string LEVEL_CHECK_MANAGER = "LEVEL_CHECK_MANAGER";
        public const string LEVEL_EMPLOYEE = "LEVEL_EMPLOYEE";
    }
}

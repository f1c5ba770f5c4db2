// Names that Pr_Employee_Salary_Eva.LoadDataAndConfig.cs read as Pr_Employee_Timekeeping_Key.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Employee_Timekeeping_Key
    {
        public const string DAY_END = "DAY_END";
        public const string DAY_START = "DAY_START";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}

// Names that Pr_Employee_Salary_NS.DataLoading.cs read as Pr_Employee_Salary_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Employee_Salary_Const
    {
        public const string BASIC = "BASIC";
        public const string BASIC_SALARY = "BASIC_SALARY";
        public const string DAY_END = "DAY_END";
        public const string DAY_START = "DAY_START";
        public const string FROM_DAY = "FROM_DAY";
        public const string TIMEKEEPING_CODE = "TIMEKEEPING_CODE";
        public const string TIMEKEEPING_TYPE = "TIMEKEEPING_TYPE";
    }
}

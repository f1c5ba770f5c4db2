// Names that Pr_Employee_Salary_NS.DataLoading.cs read as Pr_Employee_Salary_Advance_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Employee_Salary_Advance_Const
    {
        public const string DAY_ADVANCE = "DAY_ADVANCE";
        public const string IS_PAY = "IS_PAY";
    }
}

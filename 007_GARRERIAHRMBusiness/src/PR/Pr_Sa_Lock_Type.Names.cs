// Names that Pr_Employee_Salary.ColumnIndexAndLock.cs, Pr_Employee_Salary_12_Month.FormulaConfigLeaveReason.cs, Pr_Sa_Lock.cs ... read as Pr_Sa_Lock_Type.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Sa_Lock_Type
    {
        public const string HR_INS_SA = "HR_INS_SA";
        public const string HR_SG_INYEAR_PLAN = "HR_SG_INYEAR_PLAN";
        public const string HR_SHIFT_PLAN = "HR_SHIFT_PLAN";
        public const string HR_TIME_WORK = "HR_TIME_WORK";
        public const string PR_EXPENSE_TOTAL = "PR_EXPENSE_TOTAL";
        public const string PR_PIT_DATA = "PR_PIT_DATA";
        public const string PR_SALARY = "PR_SALARY";
        public const string PR_SALARY_EVA = "PR_SALARY_EVA";
        public const string PR_SALARY_EVA_N = "PR_SALARY_EVA_N";
        public const string PR_SALARY_YEAR = "PR_SALARY_YEAR";
    }
}

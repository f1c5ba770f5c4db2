// Names that Pr_Salary_Advance_Rq_Detail.cs, Pr_Employee_Salary_Year.LoadDataAndConfig.cs read as Table.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Table
    {
        public const string PR_SALARY_ADVANCE_RQ_DETAIL = "PR_SALARY_ADVANCE_RQ_DETAIL";
        public const string PrimaryKey = "PrimaryKey";
    }
}

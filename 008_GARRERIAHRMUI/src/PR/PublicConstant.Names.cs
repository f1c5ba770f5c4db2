// Message ids that Rpt_Pr_Employee_Salary_New.cs localizes as PublicConstant.X (each its own name).
namespace GARRERIA.HRMUI.PR
{
    internal static class PublicConstant
    {
        public const string MSG_DAY = "MSG_DAY";
        public const string MSG_MONTH = "MSG_MONTH";
        public const string MSG_YEAR_INT = "MSG_YEAR_INT";
    }
}

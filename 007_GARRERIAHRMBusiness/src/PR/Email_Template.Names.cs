// Names that Pr_Employee_Salary_Advance.cs read as Email_Template.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Email_Template
    {
        public const string APPROVED = "APPROVED";
        public const string PR_SALARY_ADVANCE = "PR_SALARY_ADVANCE";
        public const string REJECT = "REJECT";
    }
}

// Names that Pr_Employee_Salary_NS.SalaryLockAndCopy.cs read as db_pr_organization.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class db_pr_organization
    {
        public const string Pr_OrganizationID = "Pr_OrganizationID";
    }
}

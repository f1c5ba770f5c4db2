// Names that Pr_Employee_Salary_Base.cs read as GARRERIATableName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIATableName
    {
        public const string CM_COUNTRY = "CM_COUNTRY";
        public const string DM_CARRIER = "DM_CARRIER";
        public const string LOG = "LOG";
        public const string PR_CARRIER = "PR_CARRIER";
        public const string PR_JOB = "PR_JOB";
        public const string PR_ORGANIZATION = "PR_ORGANIZATION";
    }
}

// Names that Pr_Employee_Salary_Update.cs read as define.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class define
    {
        public const string AliasSugget = "AliasSugget";
        public const string CompanyID = "CompanyID";
        public const string OrgID = "OrgID";
    }
}

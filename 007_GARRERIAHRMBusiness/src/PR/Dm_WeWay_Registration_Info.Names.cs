// Names that Pr_Employee_Salary_Advance.cs read as Dm_WeWay_Registration_Info.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Dm_WeWay_Registration_Info
    {
        public const string Company_Code = "Company_Code";
        public const string Org_WW = "Org_WW";
    }
}

// Names that Pr_Employee_Salary_NS.SalaryLockAndCopy.cs read as PrSalaryNSInfo.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrSalaryNSInfo
    {
        public static class Fields
        {
            public const string IndexID = "IndexID";
            public const string LastUpdate = "";
            public const string PrSalaryNSId = "PrSalaryNSId";
            public const string Role = "Role";
        }
    }
}

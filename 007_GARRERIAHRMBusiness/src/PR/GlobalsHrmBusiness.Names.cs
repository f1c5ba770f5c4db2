// Names that Pr_Employee_Salary_V1.cs read as GlobalsHrmBusiness.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GlobalsHrmBusiness
    {
        public const string ConluongSeparator = "ConluongSeparator";
    }
}

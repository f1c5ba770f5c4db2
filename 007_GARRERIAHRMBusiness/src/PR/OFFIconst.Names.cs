// Names that Pr_Employee_Salary_NS.12.cs read as OFFIconst.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class OFFIconst
    {
        public const string NUMBER_0 = "NUMBER_0";
        public const string NUMBER_1 = "NUMBER_1";
    }
}

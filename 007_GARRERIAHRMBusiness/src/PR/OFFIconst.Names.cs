// Names that Pr_Employee_Salary_NS.DefaultsPitAndImport.cs read as OFFIconst.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class OFFIconst
    {
        public const int NUMBER_0 = 0;
        public const int NUMBER_1 = 0;
    }
}

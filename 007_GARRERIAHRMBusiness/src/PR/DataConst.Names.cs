// Names that Pr_Employee_Salary_NS.DefaultsPitAndImport.cs read as DataConst.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DataConst
    {
        public const int NUMBER_ONES = 0;
    }
}

// Names that Pr_Employee_Salary_Eva_NS.cs read as AppConst.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class AppConst
    {
        public const int cINT_MAX_VALUE = 0;
    }
}

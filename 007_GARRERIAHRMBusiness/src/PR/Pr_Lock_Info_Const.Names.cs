// Names that Pr_Employee_Salary_NS.DataLoading.cs read as Pr_Lock_Info_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Lock_Info_Const
    {
        public const string DAY_UP = "DAY_UP";
    }
}

// Names that Pr_Employee_Salary_NS.DataLoading.cs read as Pr_Boc_Date_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Boc_Date_Const
    {
        public const string DAY_TO = "DAY_TO";
        public const string DAY_UP = "DAY_UP";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}

// Names that Pr_Employee_Salary_NS.DataLoading.cs read as Pr_Normal_Advance_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Normal_Advance_Const
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}

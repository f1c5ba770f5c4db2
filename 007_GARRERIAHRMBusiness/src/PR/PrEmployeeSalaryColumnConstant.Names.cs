// Names that Pr_Employee_Salary.UpdateAllColumn.cs read as PrEmployeeSalaryColumnConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrEmployeeSalaryColumnConstant
    {
        public const string IS_VALID_EDIT = "IS_VALID_EDIT";
        public const string NON_COLUMN = "NON_COLUMN";
        public const string ORDER_BY = "ORDER_BY";
        public const string ORDER_FOR_GROUPING = "ORDER_FOR_GROUPING";
    }
}

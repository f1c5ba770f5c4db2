// Names that Pr_Employee_Salary_V1.Calc_TimeSheet.cs read as SQLAlias.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SQLAlias
    {
        public const string AMOUNT = "AMOUNT";
        public const string CORE_ITEM_CODE = "CORE_ITEM_CODE";
        public const string PARAM_TYPE = "PARAM_TYPE";
    }
}

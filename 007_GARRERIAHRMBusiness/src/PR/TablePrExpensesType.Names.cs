// Names that Pr_Employee_Salary_V1.ExpressionsAndDefaults.cs read as TablePrExpensesType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class TablePrExpensesType
    {
        public const string FIELD_EXPENSES_ID = "FIELD_EXPENSES_ID";
        public const string FIELD_EXPENSES_NAME = "FIELD_EXPENSES_NAME";
        public const string TableName = "TableName";
    }
}

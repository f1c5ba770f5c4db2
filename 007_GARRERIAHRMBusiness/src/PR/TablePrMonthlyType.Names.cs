// Names that Pr_Employee_Salary_V1.ExpressionsAndDefaults.cs read as TablePrMonthlyType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class TablePrMonthlyType
    {
        public const string FIELD_MONTHLY_TYPE_ID = "FIELD_MONTHLY_TYPE_ID";
        public const string FIELD_MONTHLY_TYPE_NAME = "FIELD_MONTHLY_TYPE_NAME";
        public const string TableName = "TableName";
    }
}

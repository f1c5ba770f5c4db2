// Names that Pr_Employee_Salary_V1.7.cs read as TablePrMonthPartTime.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class TablePrMonthPartTime
    {
        public const string TableName = "TableName";
    }
}

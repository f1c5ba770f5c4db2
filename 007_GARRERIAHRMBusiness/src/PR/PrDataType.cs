// DataType.Source, the column list that Pr_Employee_Salary_Config passes to
// TableManager.LoadLocalizedTable for its lookup tables: the whole source row.
namespace GARRERIA.HRMBusiness.PR
{
    internal static class DataType
    {
        public const string Source = "*";
    }
}

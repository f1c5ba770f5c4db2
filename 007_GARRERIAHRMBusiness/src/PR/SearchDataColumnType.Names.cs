// The kind of value Pr_Employee_Salary_V1.ImportData.cs reads as SearchDataColumnType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal enum SearchDataColumnType
    {
        String
    }
}

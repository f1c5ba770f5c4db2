// Names that Pr_Employee_Salary_V1.5.cs read as SearchDataColumnType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SearchDataColumnType
    {
        public const string String = "String";
    }
}

// Names that Pr_Employee_Salary.UpdateAllColumn.cs read as EnumSql.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class EnumSql
    {
        public const string NON_COLUMN_0 = "NON_COLUMN_0";
    }
}

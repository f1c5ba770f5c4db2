// Names that Pr_Employee_Salary_Year.UpdateAllColumn.cs read as Column_DataType_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Column_DataType_Const
    {
        public const string DECIMAL = "DECIMAL";
        public const string INTEGER = "INTEGER";
    }
}

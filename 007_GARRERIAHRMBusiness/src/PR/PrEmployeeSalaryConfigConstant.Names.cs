// Names that Pr_Employee_Salary.UpdateAllColumn.cs read as PrEmployeeSalaryConfigConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrEmployeeSalaryConfigConstant
    {
        public const string COL_COPY_COLUMN_PRE = "COL_COPY_COLUMN_PRE";
        public const string COL_HARDCODE_PRE = "COL_HARDCODE_PRE";
        public const string COL_IMPORT_COLUMN_PRE = "COL_IMPORT_COLUMN_PRE";
        public const string COL_INPUT_PRE = "COL_INPUT_PRE";
        public const string COL_LINK_COLUMN_PRE = "COL_LINK_COLUMN_PRE";
        public const string DATA_TYPE = "DATA_TYPE";
        public const string DEFAULT_VALUE = "DEFAULT_VALUE";
        public const string EXCEL_COLUMN = "EXCEL_COLUMN";
        public const string GROUPING_ID = "GROUPING_ID";
    }
}

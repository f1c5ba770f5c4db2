// Names that Pr_Employee_Salary_Year.UpdateAllColumn.cs read as Column_Name_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Column_Name_Const
    {
        public const string ID_60_FULL_NAME = "ID_60_FULL_NAME";
        public const string LEN = "LEN";
        public const string NO_COLUMN_NAME = "NO_COLUMN_NAME";
    }
}

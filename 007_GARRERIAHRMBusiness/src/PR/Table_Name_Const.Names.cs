// Names that Pr_Employee_Salary_Year.UpdateAllColumn.cs read as Table_Name_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Table_Name_Const
    {
        public const string FAX = "FAX";
        public const string LON_RUN = "LON_RUN";
        public const string SQLT = "";
        public const string TEMP_TOTAL_POSITION_NOTIFY = "TEMP_TOTAL_POSITION_NOTIFY";
    }
}

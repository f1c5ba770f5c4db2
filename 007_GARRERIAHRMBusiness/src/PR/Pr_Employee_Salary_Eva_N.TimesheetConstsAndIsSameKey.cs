// Members of Pr_Employee_Salary_Eva_N that its timesheet load (Pr_Employee_Salary_Eva_N.Calc_TimeSheet.cs) uses and
// none of its pieces declares: the parameter and DataSet table names (each holds its own name) and
// the statement pieces around the parameters (their text is not in the tree, so they are empty,
// like the other statement constants of this folder).
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N
    {
        private const string CONST_PARAM_MONTH_INT = "CONST_PARAM_MONTH_INT";
        private const string CONST_PARAM_YEAR_INT = "CONST_PARAM_YEAR_INT";
        private const string CONST_TABLE_HR_TIMESHEET = "CONST_TABLE_HR_TIMESHEET";
        private const string CONST_TABLE_HR_TIMESHEET_LIST_DETAIL = "CONST_TABLE_HR_TIMESHEET_LIST_DETAIL";
        private const string CONST_TABLE_HR_TIMESHEET_LIST_SUM = "CONST_TABLE_HR_TIMESHEET_LIST_SUM";
        private const string CONST_SQL_HR_TIMESHEET = "";
        private const string CONST_SQL_PARAM_SEPARATOR = "";
        private const string CONST_STORE_HR_TIMESHEET_LIST = "";
        private const string CONST_STORE_HR_TIMESHEET_LIST_END = "";
        private const string CONST_STORE_HR_TIMESHEET_LIST_DETAIL = "";
        private const string CONST_STORE_HR_TIMESHEET_LIST_DETAIL_END = "";
    }
}

namespace GARRERIA.Base.Classes
{
    /// <summary>GARRERIADataHelper.IsSameKey(a, b), which only Pr_Employee_Salary_Eva_N calls: two key
    /// values of rows are the same key.</summary>
    internal static class GARRERIADataHelper
    {
        internal static bool IsSameKey(string a, string b)
        {
            return string.Equals(a, b);
        }
    }
}

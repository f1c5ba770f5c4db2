// Members of Pr_Employee_Salary_V1 that its pieces use and none of them declares: the comparison
// helpers of its formula check, the names of the DataSet tables it loads (each holds its own
// name), and the statement pieces it joins around its parameters (their text is not in the tree,
// so they are empty, like the other statement constants of this folder).
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1
    {
        private const string FIELD_NAME_TMP = "FIELD_NAME_TMP";
        private const string FIELD_NAME_INF_RULE = "FIELD_NAME_INF_RULE";
        private const string FIELD_NAME_EMP_TIME_DETAIL = "FIELD_NAME_EMP_TIME_DETAIL";

        private const string SQL_SELECT_LEAVE_REASON = "";
        private const string SQL_SELECT_LEAVE_REASON_END = "";
        private const string SQL_SELECT_EMP_TIME_DETAIL = "";
        private const string SQL_SELECT_EMP_TIME_DETAIL_END = "";
        private const string SQL_SELECT_EMP_RULE = "";
        private const string SQL_SELECT_EMP_RULE_END = "";
        private const string SQL_PARAM_SEPARATOR = "";
        private const string FILTER_EMP_CODE_BEGIN = "";
        private const string FILTER_EMP_CODE_END = "";

        /// <summary>The employee whose locked timesheet period Calc_TimeSheet reads.</summary>
        private string _empCode = string.Empty;

        private static bool Eq(decimal a, decimal b)
        {
            return a == b;
        }

        private static bool Eq(string a, string b)
        {
            return string.Equals(a, b);
        }

        private static bool Neq(string a, string b)
        {
            return !string.Equals(a, b);
        }

        private static bool Neq(decimal a, decimal b)
        {
            return a != b;
        }

        private static bool Eqeq(string a, string b)
        {
            return string.Equals(a, b);
        }
    }

    /// <summary>Builder.ReplaceString(template, value, marker): the template with the marker
    /// replaced by the value (a row filter or condition).</summary>
    internal static class Builder
    {
        internal static string ReplaceString(string template, string value, string marker)
        {
            return template.Replace(marker, value);
        }
    }
}

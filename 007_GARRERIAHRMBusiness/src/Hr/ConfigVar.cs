// Hr_Employee_Leave_About_V1.OnRowValidating.cs builds the condition it hands to Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical
// with ConfigVar.GARRERIAConfigArgs(ConstConfigArgs.BONSABBATICALHR, employee id, ConstConfigScope.USER):
// the yearly leave balance of that one employee. Calc_Sabbatical takes an SQL condition on employee_id
// (as Hr_Employee_Leave_About_Web.CheckSabbatical.cs passes it).
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConfigVar
    {
        internal static class ConstConfigArgs
        {
            public const string BONSABBATICALHR = "BONSABBATICALHR";
        }

        internal static class ConstConfigScope
        {
            public const string USER = "USER";
        }

        /// <summary>The condition of the argument arg for the value (an employee id in scope USER).</summary>
        public static string GARRERIAConfigArgs(string arg, string value, string scope)
        {
            return "employee_id = '" + value.Replace("'", "''") + "'";
        }
    }
}

using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// The template parts and the scalar query Hr_Employee_Contract_Appendix.cs numbers appendices with.
    /// The parts read as their own names; the separators are not in the tree.
    /// </summary>
    internal static class DatabaseUtilities
    {
        public const string CODE_COLUMN_EMPLOYEE_NAME = "CODE_COLUMN_EMPLOYEE_NAME";
        public const string CODE_MAX_DAY = "CODE_MAX_DAY";
        public const char CODE_MILESTONE = '\0';
        public const string CODE_SUBSTRING = "CODE_SUBSTRING";
        public const string CODE_TIME_YEAR = "CODE_TIME_YEAR";
        public const string CONCAT_FIX_STRING = "";
        public const string TAM_DATE_FORMAT_RP_BUSINESS_UNIT = "TAM_DATE_FORMAT_RP_BUSINESS_UNIT";
        public const string TAM_DATE_FORMAT_RP_DAY = "TAM_DATE_FORMAT_RP_DAY";
        public const string TAM_DATE_FORMAT_RP_DEPARTMENT = "TAM_DATE_FORMAT_RP_DEPARTMENT";
        public const string TAM_DATE_FORMAT_RP_EMPLOYEE_ID = "TAM_DATE_FORMAT_RP_EMPLOYEE_ID";
        public const string TAM_DATE_FORMAT_RP_MONTH = "TAM_DATE_FORMAT_RP_MONTH";
        public const string TAM_DATE_FORMAT_RP_YEAR2 = "TAM_DATE_FORMAT_RP_YEAR2";
        public const string TAM_DATE_FORMAT_RP_YEAR4 = "TAM_DATE_FORMAT_RP_YEAR4";
        public const string TAM_DATE_FORMAT_RP_ZERO_MONTH = "TAM_DATE_FORMAT_RP_ZERO_MONTH";

        public static object ExecuteScalar(string sql, GARRERIAMain garreriaMain)
        {
            return garreriaMain.DbMain.ExecuteScalar(garreriaMain.DbMain.GetSqlStringCommand(sql));
        }
    }
}

// SQL helpers and the log id that Hr_Employee_Training.cs reads as Esql.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Esql
    {
        /// <summary>The log id of the employee's courses (its own name).</summary>
        public const string EMPLOYEE_COURSE = "EMPLOYEE_COURSE";

        /// <summary>A SELECT of the table that reads no rows: its columns only.</summary>
        public static string GetEmptyQuery(string tableName) { return "SELECT * FROM " + tableName + " WHERE 1=0"; }

        public static string FormatString(string format, params object[] args) { return string.Format(format, args); }
    }
}

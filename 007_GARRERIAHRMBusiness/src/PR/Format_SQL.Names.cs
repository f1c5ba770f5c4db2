// Names that Pr_Salary_Functions.cs read as Format_SQL.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Format_SQL
    {
        public const string SalaryReportDetail_selectInto = "";
        public const string Tablename_PR_EmployeeInformation = "Tablename_PR_EmployeeInformation";
        public const string Tablename_PR_Salary = "Tablename_PR_Salary";
        public const string Tablename_Sys_User = "Tablename_Sys_User";
        public const string XrReport_SelectInto = "";
        public const string mysqlSalaryreportdetail_selectinto = "";
    }
}

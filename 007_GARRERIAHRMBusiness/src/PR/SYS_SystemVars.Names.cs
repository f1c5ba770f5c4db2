// Names that Pr_Employee_Salary_NS.DefaultsPitAndImport.cs read as SYS_SystemVars.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SYS_SystemVars
    {
        public const string IMPORT_BY_EMPLOYEE_MONTH_YEAR = "IMPORT_BY_EMPLOYEE_MONTH_YEAR";
    }
}

// Names that Pr_Employee_Salary_New.UpdateAllColumn.cs read as SchemaPrEmployeeSalary.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SchemaPrEmployeeSalary
    {
        public const string SAL_IS_CHANGEC = "SAL_IS_CHANGEC";
    }
}

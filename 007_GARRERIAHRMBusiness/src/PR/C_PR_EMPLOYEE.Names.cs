// Names that Pr_Employee_Salary_New_Day.TransferDataToACC.cs read as C_PR_EMPLOYEE.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class C_PR_EMPLOYEE
    {
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
    }
}

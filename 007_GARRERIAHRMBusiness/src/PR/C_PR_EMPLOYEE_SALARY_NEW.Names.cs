// Names that Pr_Employee_Salary_New_Day.TransferDataToACC.cs read as C_PR_EMPLOYEE_SALARY_NEW.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class C_PR_EMPLOYEE_SALARY_NEW
    {
        public const string DAY_WORK = "DAY_WORK";
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string IS_UPDATE_PIT = "";
        public const string PAYROLL_TYPE = "PAYROLL_TYPE";
        public const string PR_EMPLOYEE_SALARY_NEW_ID = "PR_EMPLOYEE_SALARY_NEW_ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}

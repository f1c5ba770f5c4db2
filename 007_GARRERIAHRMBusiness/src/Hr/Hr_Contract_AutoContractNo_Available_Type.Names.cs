// The parts of a contract-number template that Hr_Employee_Contract_Temp_New.cs matches (upper case) as
// Hr_Contract_AutoContractNo_Available_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Contract_AutoContractNo_Available_Type
    {
        public const string YYYY = "YYYY";
        public const string YY = "YY";
        public const string M = "M";
        public const string D = "D";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string PR_ORG_NAME = "PR_ORG_NAME";
        public const string Length = "LENGTH";
        public const string EmployeeSequent = "EMPLOYEESEQUENT";
        public const string Sequent = "SEQUENT";
    }
}

// Names that Hr_Employee_Contract_Appendix.cs reads as Hr_EmployeeVarList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_EmployeeVarList
    {
        public const string VARC_CONTRACT_APPENDIX_CODE_FORMAT = "";
        public const string VARC_EMPLOYEE_ID = "VARC_EMPLOYEE_ID";
        public const string VARC_EMPLOYEE_NAME = "VARC_EMPLOYEE_NAME";
    }
}

// Names that Hr_Employee_Contract_Appendix_View.cs reads as Hr_Tables.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Tables
    {
        public const string TABLE_HR_CONTRACT_CHANGE_TYPE = "TABLE_HR_CONTRACT_CHANGE_TYPE";
        public const string TABLE_HR_CONTRACT_SIGN_STATUS = "TABLE_HR_CONTRACT_SIGN_STATUS";
        public const string TABLE_HR_EMPLOYEE_CONTRACT = "TABLE_HR_EMPLOYEE_CONTRACT";
    }
}

// Names that Hr_Employee_Contract_Appendix_V2.cs reads as Constant_ContractAppendix.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Constant_ContractAppendix
    {
        public const string HR_EMPLOYEE_TC = "HR_EMPLOYEE_TC";
        public const string SQL_HR_EMPLOYEE_TC = "";
        public const string TEMPLATE_ID_EMPLOYYE = "TEMPLATE_ID_EMPLOYYE";
        public const string TEMPLATE_ID_MANAGER = "TEMPLATE_ID_MANAGER";
    }
}

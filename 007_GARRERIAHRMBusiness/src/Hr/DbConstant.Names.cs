// Names that Hr_Employee_Contract_V2.cs reads as DbConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DbConstant
    {
        public const string TABLE_ALIAS = "TABLE_ALIAS";
        public const string TABLE_HR_SALARY = "TABLE_HR_SALARY";
        public const string VIEW_FIELD_EMPLOYEE_CONTRACT_ADVANCED_FORMULA_END = "";
        public const string VIEW_FIELD_EMPLOYEE_CONTRACT_ADVANCED_FORMULA_START = "VIEW_FIELD_EMPLOYEE_CONTRACT_ADVANCED_FORMULA_START";
    }
}

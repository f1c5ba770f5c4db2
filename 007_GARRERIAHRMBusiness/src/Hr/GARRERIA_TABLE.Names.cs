// Names that Hr_Employee_Uniform_Exp_View.cs reads as GARRERIA_TABLE.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIA_TABLE
    {
        public const string GAB_ITEM = "GAB_ITEM";
        public const string HR_EMPLOYEE_STATUS = "HR_EMPLOYEE_STATUS";
        public const string HR_EMPLOYEE_UNIFORM_VIEW = "HR_EMPLOYEE_UNIFORM_VIEW";
        public const string HR_ORGANIZATION = "HR_ORGANIZATION";
        public const string HR_UNIFORMS = "HR_UNIFORMS";
        public const string HR_UNIFORM_BY_EMPLOYEE = "HR_UNIFORM_BY_EMPLOYEE";
    }
}

// Names that Hr_Employee_Uniform_Exp_View.cs reads as GARRERIA_VIEW.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIA_VIEW
    {
        public const string GAB_ITEM_VIEW = "GAB_ITEM_VIEW";
        public const string HR_EMPLOYEE_STATUS_VIEW = "HR_EMPLOYEE_STATUS_VIEW";
        public const string HR_ORGANIZATION_SEC_LIST = "HR_ORGANIZATION_SEC_LIST";
        public const string HR_UNIFORM_BY_EMPLOYEE_VIEW_EXP = "HR_UNIFORM_BY_EMPLOYEE_VIEW_EXP";
    }
}

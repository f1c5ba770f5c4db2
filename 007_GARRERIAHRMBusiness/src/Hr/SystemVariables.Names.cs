// Names that Hr_Employee_Contract_Appendix.cs reads as SystemVariables.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemVariables
    {
        public const string EXPRESSION_DEFAULT_VALUE = "EXPRESSION_DEFAULT_VALUE";
        public const string GARRERIA_CONVERT_NAME_TO_UPPER = "GARRERIA_CONVERT_NAME_TO_UPPER";
        public const string GARRERIA_USE_MONTH_BINDING_TEMPLATE = "GARRERIA_USE_MONTH_BINDING_TEMPLATE";
        public const string USE_DAY_BINDING_TEMPLATE = "USE_DAY_BINDING_TEMPLATE";
    }
}

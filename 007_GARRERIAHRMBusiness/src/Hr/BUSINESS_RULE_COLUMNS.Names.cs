// Names that Hr_Employee_Contract_Temp_New.cs reads as BUSINESS_RULE_COLUMNS.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class BUSINESS_RULE_COLUMNS
    {
        public const string ORDER_NO = "ORDER_NO";
    }
}

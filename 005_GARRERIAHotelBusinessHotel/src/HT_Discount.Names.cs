// Table and column names that HT_Discount.cs reads; each constant is the name it states.
namespace GARRERIA.Global.Systems
{
    public static class CSTableName
    {
        public const string HT_DISCOUNT = "HT_DISCOUNT";
    }

    public static class CSFields
    {
        public const string ACTIVE = "ACTIVE";
        public const string BUSINESS_SOURCE_ID = "BUSINESS_SOURCE_ID";
        public const string DISCOUNT = "DISCOUNT";
        public const string DISCOUNT_TYPE = "DISCOUNT_TYPE";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string USER_ID = "USER_ID";
        public const string VALID_DATE = "VALID_DATE";
    }

    public static class CSDICFields
    {
        public const string PR_DETAIL_ID = "PR_DETAIL_ID";
        public const string PR_DETAIL_NAME = "PR_DETAIL_NAME";
        public const string PR_KEY = "PR_KEY";
    }

    public static class CSDecisionMaker
    {
        public const string DM_PR_DETAIL = "DM_PR_DETAIL";
    }
}

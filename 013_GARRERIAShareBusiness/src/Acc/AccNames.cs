namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// Column names of the Acc lists (Dm_Period, Dm_Price_Level, Dm_Organization_Mapping).
    /// </summary>
    internal static class FieldName
    {
        public const string ACTIVE = "ACTIVE";
        public const string DM_TYPE = "DM_TYPE";
        public const string NOTES = "NOTES";
        public const string ORDER_FIELD = "ORDER_FIELD";
        public const string ORGANIZATION_ID1 = "ORGANIZATION_ID1";
        public const string ORGANIZATION_ID2 = "ORGANIZATION_ID2";
        public const string ORGANIZATION_NAME1 = "ORGANIZATION_NAME1";
        public const string ORGANIZATION_NAME2 = "ORGANIZATION_NAME2";
        public const string PERIOD_DESC = "PERIOD_DESC";
        public const string PERIOD_ID = "PERIOD_ID";
        public const string PRICE_LEVEL_DESC = "PRICE_LEVEL_DESC";
        public const string PRICE_LEVEL_ID = "PRICE_LEVEL_ID";
        public const string PR_DETAIL_ID = "PR_DETAIL_ID";
        public const string PURC_SALE = "PURC_SALE";
        public const string TYPE = "TYPE";
        public const string VALUE = "VALUE";
        public const string WAREHOUSE_ID = "WAREHOUSE_ID";
    }

    /// <summary>
    /// Table names the Acc lists load.
    /// </summary>
    internal static class ObjectName
    {
        public const string DM_ORGANIZATION = "DM_ORGANIZATION";
        public const string DM_ORGANIZATION_MAPPING = "DM_ORGANIZATION_MAPPING";
        public const string DM_PAYROLL = "DM_PAYROLL";
        public const string DM_PERIOD = "DM_PERIOD";
        public const string DM_PRICE_LEVEL = "DM_PRICE_LEVEL";
        public const string DM_PRODUCT_CATEGORIES = "DM_PRODUCT_CATEGORIES";
        public const string DM_PR_DETAIL = "DM_PR_DETAIL";
        public const string DM_WAREHOUSE = "DM_WAREHOUSE";
    }

    /// <summary>
    /// Table names the Acc lists load.
    /// </summary>
    internal static class Tablename
    {
        public const string DM_ACCOUNT = "DM_ACCOUNT";
        public const string DM_ACCOUNT_DEPARTMENT = "DM_ACCOUNT_DEPARTMENT";
        public const string DM_ASSET_NO = "DM_ASSET_NO";
        public const string DM_BANK = "DM_BANK";
        public const string DM_COMPANY = "DM_COMPANY";
        public const string DM_OBJECT = "DM_OBJECT";
    }
}

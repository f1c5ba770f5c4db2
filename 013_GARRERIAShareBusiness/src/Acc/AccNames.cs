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
        public const string C_FALLOWANCEID = "C_FALLOWANCEID";
        public const string C_FDESCRIPTION = "C_FDESCRIPTION";
        public const string C_FSYSTEMID = "C_FSYSTEMID";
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

    /// <summary>
    /// Key columns of the lists that Dm_Bank, Dm_Asset_No and Dm_Account_Department load.
    /// </summary>
    internal static class TablekeyInfo
    {
        public const string DM_ACCOUNT_DEPARTMENT_KEY = "DEPID";
        public const string DM_ACCOUNT_KEY = "ACCOUNT_ID";
        public const string DM_COMPANY_KEY = "COMPANY_CODE";
        public const string DM_OBJECT_KEY = "OBJECT_ID";
    }

    /// <summary>
    /// The filter those lists are loaded with: every row.
    /// </summary>
    internal static class SystemFields
    {
        public const string COMMON_TABLE_DM_FIELD = "1=1";
    }

    /// <summary>
    /// Names of the lists Dm_Bank builds in its DataSet.
    /// </summary>
    internal static class GeneralTable
    {
        public const string ListBankPaymentType = "ListBankPaymentType";
        public const string ListTransactionType = "ListTransactionType";
    }

    /// <summary>
    /// Error ids the Acc lists throw (the message id is the name); SaveChange_Br is the first row
    /// position they report.
    /// </summary>
    internal static class GARRERIAErrors
    {
        public const int SaveChange_Br = 0;
        public const string BarcodeDuplicated = "BarcodeDuplicated";
        public const string ValueNotNull = "ValueNotNull";
    }

    /// <summary>
    /// The first row position Dm_Job reports.
    /// </summary>
    internal static class GARRERIAGlobal
    {
        public const int SpecialRow = 0;
    }
}

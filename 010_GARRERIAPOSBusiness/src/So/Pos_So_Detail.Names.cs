// Table and column names that Pos_So_Detail.cs reads; each constant is the name it states.
namespace GARRERIA.POSBusiness.So
{
    public static class SoTableNames
    {
        public const string POS_SO_DETAIL = "POS_SO_DETAIL";
    }

    public static class TableNames
    {
        public const string DM_ITEM = "DM_ITEM";
        public const string DM_ITEM_OP = "DM_ITEM_OP";
        public const string DM_UNIT = "DM_UNIT";
        public const string DM_VAT_TAX = "DM_VAT_TAX";
        public const string DM_WAREHOUSE = "DM_WAREHOUSE";
    }

    public static class FieldNames
    {
        public const string AMOUNT = "AMOUNT";
        public const string AMOUNT_ORIG = "AMOUNT_ORIG";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string DISCOUNT_AMOUNT = "DISCOUNT_AMOUNT";
        public const string DISCOUNT_AMOUNT_ORIG = "DISCOUNT_AMOUNT_ORIG";
        public const string DISCOUNT_RATE = "DISCOUNT_RATE";
        public const string EMPLOYEE_COMMISSION = "EMPLOYEE_COMMISSION";
        public const string EMPLOYEE_COMMISSION_ORIG = "EMPLOYEE_COMMISSION_ORIG";
        public const string EMPLOYEE_COMMISSION_RATE = "EMPLOYEE_COMMISSION_RATE";
        public const string EXPIRED_DATE = "EXPIRED_DATE";
        public const string EXPIRED_TERM = "EXPIRED_TERM";
        public const string EXPORT_TAX_AMOUNT = "EXPORT_TAX_AMOUNT";
        public const string EXPORT_TAX_AMOUNT_ORIG = "EXPORT_TAX_AMOUNT_ORIG";
        public const string EXPORT_TAX_RATE = "EXPORT_TAX_RATE";
        public const string FIXED_AMOUNT = "FIXED_AMOUNT";
        public const string FIXED_UNIT_PRICE = "FIXED_UNIT_PRICE";
        public const string FR_KEY = "FR_KEY";
        public const string ITEM_ID = "ITEM_ID";
        public const string ITEM_OP_ID = "ITEM_OP_ID";
        public const string LIST_ORDER = "LIST_ORDER";
        public const string LOT_NO = "LOT_NO";
        public const string LUX_TAX_AMOUNT = "LUX_TAX_AMOUNT";
        public const string LUX_TAX_AMOUNT_ORIG = "LUX_TAX_AMOUNT_ORIG";
        public const string LUX_TAX_RATE = "LUX_TAX_RATE";
        public const string MANU_DATE = "MANU_DATE";
        public const string PRICE_LEVEL_ID = "PRICE_LEVEL_ID";
        public const string PR_KEY = "PR_KEY";
        public const string QUANTITY = "QUANTITY";
        public const string QUANTITY_EXTRA = "QUANTITY_EXTRA";
        public const string QUANTITY_WH = "QUANTITY_WH";
        public const string RECEIVE_DATE = "RECEIVE_DATE";
        public const string SALE_COST = "SALE_COST";
        public const string SALE_COST_ORIG = "SALE_COST_ORIG";
        public const string TOTAL_AMOUNT = "TOTAL_AMOUNT";
        public const string TOTAL_AMOUNT_ORIG = "TOTAL_AMOUNT_ORIG";
        public const string UNIT_ID = "UNIT_ID";
        public const string UNIT_ID_EXTRA = "UNIT_ID_EXTRA";
        public const string UNIT_ID_WH = "UNIT_ID_WH";
        public const string UNIT_PRICE = "UNIT_PRICE";
        public const string UNIT_PRICE_ORIG = "UNIT_PRICE_ORIG";
        public const string UNIT_PRICE_WH = "UNIT_PRICE_WH";
        public const string VAT_INCOME_AMOUNT = "VAT_INCOME_AMOUNT";
        public const string VAT_INCOME_AMOUNT_ORIG = "VAT_INCOME_AMOUNT_ORIG";
        public const string VAT_TAX_AMOUNT = "VAT_TAX_AMOUNT";
        public const string VAT_TAX_AMOUNT_ORIG = "VAT_TAX_AMOUNT_ORIG";
        public const string VAT_TAX_ID = "VAT_TAX_ID";
        public const string VAT_TAX_RATE = "VAT_TAX_RATE";
        public const string WAREHOUSE_ID = "WAREHOUSE_ID";
        public const string WARRANTY_PERIOD = "WARRANTY_PERIOD";
    }
}

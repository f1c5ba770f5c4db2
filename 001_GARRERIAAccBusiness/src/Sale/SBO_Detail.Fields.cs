// Column and table names SBO_Detail reads through Fields.X / Tables.X (each one is the column or table of that name).
namespace GARRERIA.AccBusiness.Sale
{
    public partial class SBO_Detail
    {
        public static class Fields
        {
            public const string Amount = "AMOUNT";
            public const string Amount_Extra = "AMOUNT_EXTRA";
            public const string Amount_Orig = "AMOUNT_ORIG";
            public const string Credit_Limit = "CREDIT_LIMIT";
            public const string Description = "DESCRIPTION";
            public const string Description_Uls = "DESCRIPTION_ULS";
            public const string Discount_Amount = "DISCOUNT_AMOUNT";
            public const string Discount_Amount_Extra = "DISCOUNT_AMOUNT_EXTRA";
            public const string Discount_Amount_Orig = "DISCOUNT_AMOUNT_ORIG";
            public const string Discount_Rate = "DISCOUNT_RATE";
            public const string Export_Tax_Amount = "EXPORT_TAX_AMOUNT";
            public const string Export_Tax_Amount_Extra = "EXPORT_TAX_AMOUNT_EXTRA";
            public const string Export_Tax_Amount_Orig = "EXPORT_TAX_AMOUNT_ORIG";
            public const string Export_Tax_Rate = "EXPORT_TAX_RATE";
            public const string Fr_Key = "FR_KEY";
            public const string Item_Class1_Id = "ITEM_CLASS1_ID";
            public const string Item_Id = "ITEM_ID";
            public const string Item_Source_Id = "ITEM_SOURCE_ID";
            public const string Job_Id = "JOB_ID";
            public const string List_Order = "LIST_ORDER";
            public const string Lux_Tax_Amount = "LUX_TAX_AMOUNT";
            public const string Lux_Tax_Amount_Extra = "LUX_TAX_AMOUNT_EXTRA";
            public const string Lux_Tax_Amount_Orig = "LUX_TAX_AMOUNT_ORIG";
            public const string Lux_Tax_Rate = "LUX_TAX_RATE";
            public const string Payment_Term_Id = "PAYMENT_TERM_ID";
            public const string Pr_Key = "PR_KEY";
            public const string Quantity = "QUANTITY";
            public const string Quantity_Extra = "QUANTITY_EXTRA";
            public const string Quantity_Wh = "QUANTITY_WH";
            public const string Total_Amount = "TOTAL_AMOUNT";
            public const string Total_Amount_Extra = "TOTAL_AMOUNT_EXTRA";
            public const string Total_Amount_Orig = "TOTAL_AMOUNT_ORIG";
            public const string Unit_Id = "UNIT_ID";
            public const string Unit_Id_Extra = "UNIT_ID_EXTRA";
            public const string Unit_Id_Wh = "UNIT_ID_WH";
            public const string Unit_Price = "UNIT_PRICE";
            public const string Unit_Price_Orig = "UNIT_PRICE_ORIG";
            public const string Unit_Price_Wh = "UNIT_PRICE_WH";
            public const string Vat_Income_Amount = "VAT_INCOME_AMOUNT";
            public const string Vat_Income_Amount_Extra = "VAT_INCOME_AMOUNT_EXTRA";
            public const string Vat_Income_Amount_Orig = "VAT_INCOME_AMOUNT_ORIG";
            public const string Vat_Tax_Amount = "VAT_TAX_AMOUNT";
            public const string Vat_Tax_Amount_Extra = "VAT_TAX_AMOUNT_EXTRA";
            public const string Vat_Tax_Amount_Orig = "VAT_TAX_AMOUNT_ORIG";
            public const string Vat_Tax_Id = "VAT_TAX_ID";
            public const string Vat_Tax_Rate = "VAT_TAX_RATE";
            public const string Warehouse_Id = "WAREHOUSE_ID";
        }
        public static class Tables
        {
            public const string DM_ITEM = "DM_ITEM";
            public const string DM_ITEM_SOURCE = "DM_ITEM_SOURCE";
            public const string DM_UNIT = "DM_UNIT";
            public const string DM_VAT_TAX = "DM_VAT_TAX";
            public const string DM_WAREHOUSE = "DM_WAREHOUSE";
        }
    }
}

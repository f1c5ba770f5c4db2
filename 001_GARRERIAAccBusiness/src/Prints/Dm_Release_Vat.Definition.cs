// Column names (Definition.x) and table names (DataSetList.Part.X) that Dm_Release_Vat reads; each is the
// column or table of that name.
namespace GARRERIA.AccBusiness.Prints
{
    public partial class Dm_Release_Vat
    {
        public static class Definition
        {
            public const string address = "ADDRESS";
            public const string amount = "AMOUNT";
            public const string amount_orig = "AMOUNT_ORIG";
            public const string batch_no = "BATCH_NO";
            public const string contact_person = "CONTACT_PERSON";
            public const string currency_id = "CURRENCY_ID";
            public const string description = "DESCRIPTION";
            public const string exchange_rate = "EXCHANGE_RATE";
            public const string exchange_rate_extra = "EXCHANGE_RATE_EXTRA";
            public const string issue_receive = "ISSUE_RECEIVE";
            public const string item_id = "ITEM_ID";
            public const string organization_id = "ORGANIZATION_ID";
            public const string pr_detail_id = "PR_DETAIL_ID";
            public const string pr_detail_name = "PR_DETAIL_NAME";
            public const string pr_key = "PR_KEY";
            public const string prints_id = "PRINTS_ID";
            public const string prints_serie = "PRINTS_SERIE";
            public const string quantity = "QUANTITY";
            public const string quantity_bill = "QUANTITY_BILL";
            public const string quantity_expected = "QUANTITY_EXPECTED";
            public const string quantity_extra = "QUANTITY_EXTRA";
            public const string quantity_wh = "QUANTITY_WH";
            public const string release_warehouse_id = "RELEASE_WAREHOUSE_ID";
            public const string seri_quantity = "SERI_QUANTITY";
            public const string status_convert = "STATUS_CONVERT";
            public const string status_mail = "STATUS_MAIL";
            public const string status_prints = "STATUS_PRINTS";
            public const string status_sms = "STATUS_SMS";
            public const string tax_file_number = "TAX_FILE_NUMBER";
            public const string total_amount = "TOTAL_AMOUNT";
            public const string total_amount_orig = "TOTAL_AMOUNT_ORIG";
            public const string tran_date = "TRAN_DATE";
            public const string tran_id = "TRAN_ID";
            public const string tran_no = "TRAN_NO";
            public const string unit_id = "UNIT_ID";
            public const string unit_price = "UNIT_PRICE";
            public const string unit_price_orig = "UNIT_PRICE_ORIG";
            public const string unit_price_wh = "UNIT_PRICE_WH";
            public const string vat_tax_amount = "VAT_TAX_AMOUNT";
            public const string vat_tax_amount_orig = "VAT_TAX_AMOUNT_ORIG";
            public const string vat_tax_id = "VAT_TAX_ID";
            public const string vat_tax_rate = "VAT_TAX_RATE";
            public const string vat_tran_date = "VAT_TRAN_DATE";
            public const string warehouse_id = "WAREHOUSE_ID";
        }

        public static class DataSetList
        {
            public static class Base
            {
                public const string DM_ORGANIZATION = "DM_ORGANIZATION";
                public const string DM_ORGANIZATION_MAPPING = "DM_ORGANIZATION_MAPPING";
            }
            public static class Prints
            {
                public const string DM_RELEASE_VAT = "DM_RELEASE_VAT";
            }
        }
    }
}

// Table and column names that Pos_So.cs reads; each constant is the name it states.
namespace GARRERIA.ShareBusiness.Modm
{
    public static class FRA_POS_SO
    {
        public const string ADDRESS = "ADDRESS";
        public const string COMMENTS = "COMMENTS";
        public const string CONTACT_PERSON = "CONTACT_PERSON";
        public const string CURRENCY_ID = "CURRENCY_ID";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EXCHANGE_RATE = "EXCHANGE_RATE";
        public const string ITEM_OP_ID = "ITEM_OP_ID";
        public const string ITEM_SOURCE_ID = "ITEM_SOURCE_ID";
        public const string MARKET_ID = "MARKET_ID";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string PAYMENT_DATE = "PAYMENT_DATE";
        public const string PAYMENT_METHOD_ID = "PAYMENT_METHOD_ID";
        public const string PAYMENT_TERM_ID = "PAYMENT_TERM_ID";
        public const string POS_SHIFT_PR_KEY = "POS_SHIFT_PR_KEY";
        public const string PR_DETAIL_ID = "PR_DETAIL_ID";
        public const string PR_DETAIL_NAME = "PR_DETAIL_NAME";
        public const string PR_KEY = "PR_KEY";
        public const string REC_PR_DETAIL_ID = "REC_PR_DETAIL_ID";
        public const string STATUS = "STATUS";
        public const string TAX_FILE_NUMBER = "TAX_FILE_NUMBER";
        public const string TRAN_DATE = "TRAN_DATE";
        public const string TRAN_HOUR = "TRAN_HOUR";
        public const string TRAN_ID = "TRAN_ID";
        public const string TRAN_MINUTE = "TRAN_MINUTE";
        public const string TRAN_NO = "TRAN_NO";
        public const string VAT_PURCHASE_ID = "VAT_PURCHASE_ID";
        public const string VAT_TRAN_DATE = "VAT_TRAN_DATE";
        public const string VAT_TRAN_NO = "VAT_TRAN_NO";
        public const string VAT_TRAN_SERIE = "VAT_TRAN_SERIE";
        public const string WAREHOUSE_ID = "WAREHOUSE_ID";
    }
}

// Column names of the payment balance rows that callers read as Payment_Balance.Fields.X.
namespace GARRERIA.AccBusiness.Sale
{
    public partial class Payment_Balance
    {
        public static class Fields
        {
            public const string ACCOUNT_ID = "ACCOUNT_ID";
            public const string AMOUNT = "AMOUNT";
            public const string AMOUNT_EXTRA = "AMOUNT_EXTRA";
            public const string AMOUNT_ORIG = "AMOUNT_ORIG";
            public const string CURRENCY_ID = "CURRENCY_ID";
            public const string DEBIT_CREDIT = "DEBIT_CREDIT";
            public const string ITEM_ID = "ITEM_ID";
            public const string JOB_ID = "JOB_ID";
            public const string ORGANIZATION_ID = "ORGANIZATION_ID";
            public const string PR_DETAIL_ID = "PR_DETAIL_ID";
            public const string PR_KEY_DETAIL = "PR_KEY_DETAIL";
            public const string TRAN_DATE = "TRAN_DATE";
            public const string TRAN_ID = "TRAN_ID";
        }
    }
}

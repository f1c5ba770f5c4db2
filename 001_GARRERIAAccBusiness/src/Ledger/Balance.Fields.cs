// Column and table names Balance reads through Fields.X / Tables.X (each one is the column or table of that name).
namespace GARRERIA.AccBusiness.Ledger
{
    public partial class Balance
    {
        public static class Fields
        {
            public const string ACCOUNT_ID = "ACCOUNT_ID";
            public const string AMOUNT = "AMOUNT";
            public const string AMOUNT_CREDIT = "AMOUNT_CREDIT";
            public const string AMOUNT_CREDIT_EXTRA = "AMOUNT_CREDIT_EXTRA";
            public const string AMOUNT_CREDIT_ORIG = "AMOUNT_CREDIT_ORIG";
            public const string AMOUNT_DEBIT = "AMOUNT_DEBIT";
            public const string AMOUNT_DEBIT_EXTRA = "AMOUNT_DEBIT_EXTRA";
            public const string AMOUNT_DEBIT_ORIG = "AMOUNT_DEBIT_ORIG";
            public const string AMOUNT_ORIG = "AMOUNT_ORIG";
            public const string CURRENCY_ID = "CURRENCY_ID";
            public const string DETAIL = "DETAIL";
            public const string EXCHANGE_RATE = "EXCHANGE_RATE";
            public const string ORGANIZATION_ID = "ORGANIZATION_ID";
            public const string PR_KEY = "PR_KEY";
            public const string TRAN_DATE = "TRAN_DATE";
            public const string TRAN_ID = "TRAN_ID";
        }
        public static class Tables
        {
            public const string DM_ACCOUNT = "DM_ACCOUNT";
            public const string DM_CURRENCY = "DM_CURRENCY";
            public const string DM_ORGANIZATION = "DM_ORGANIZATION";
        }
    }
}

// View and column names that LedgerManager.OrgBalanceAndRateAdjustment.cs puts into its SQL; _BALANCEVIEW and _LEDGERSUMMARYVIEW are the
// views BALANCE_VIEW and LEDGER_SUMMARY_VIEW that the other pieces name directly.
namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        public static class BalanceView
        {
            public const string ACCOUNT_ID = "ACCOUNT_ID";
            public const string AMOUNT = "AMOUNT";
            public const string AMOUNT_EXTRA = "AMOUNT_EXTRA";
            public const string AMOUNT_ORIG = "AMOUNT_ORIG";
            public const string QUANTITY = "QUANTITY";
            public const string TRAN_DATE = "TRAN_DATE";
            public const string _BALANCEVIEW = "BALANCE_VIEW";
        }

        public static class LedgerSummaryView
        {
            public const string TRAN_DATE = "TRAN_DATE";
            public const string TRAN_ID = "TRAN_ID";
            public const string _LEDGERSUMMARYVIEW = "LEDGER_SUMMARY_VIEW";
        }

        public static class MasterData
        {
            public const string CURRENCY_ID = "CURRENCY_ID";
            public const string DEBIT_CREDIT = "DEBIT_CREDIT";
        }
    }
}

// Column names of BALANCE_DETAIL that callers read as Balance_Detail.Fields.X.
namespace GARRERIA.AccBusiness.Ledger
{
    public partial class Balance_Detail
    {
        public static class Fields
        {
            public const string AMOUNT = "AMOUNT";
            public const string AMOUNT_EXTRA = "AMOUNT_EXTRA";
            public const string AMOUNT_ORIG = "AMOUNT_ORIG";
        }
    }
}

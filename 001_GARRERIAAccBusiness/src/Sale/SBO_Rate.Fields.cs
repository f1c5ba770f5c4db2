// Column names SBO_Rate reads through Fields.X.
namespace GARRERIA.AccBusiness.Sale
{
    public partial class SBO_Rate
    {
        public static class Fields
        {
            public const string Comments = "COMMENTS";
            public const string Fr_Key = "FR_KEY";
            public const string Interest_Rate = "INTEREST_RATE";
            public const string Pr_Key = "PR_KEY";
            public const string Rate_Type = "RATE_TYPE";
            public const string Tran_No = "TRAN_NO";
            public const string Valid_Date = "VALID_DATE";
        }
    }
}

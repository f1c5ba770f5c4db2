// Column names that callers read as CA_Beginning_Quantity.Fields.X.
namespace GARRERIA.AccBusiness.Cost
{
    public partial class CA_Beginning_Quantity
    {
        public static class Fields
        {
            public const string DAY_START = "DAY_START";
            public const string FINISHED_PERCENTAGE = "FINISHED_PERCENTAGE";
            public const string ITEM_ID = "ITEM_ID";
            public const string ITEM_NAME = "ITEM_NAME";
            public const string JOB_ID = "JOB_ID";
            public const string JOB_NAME = "JOB_NAME";
            public const string PR_KEY = "PR_KEY";
            public const string QUANTITY = "QUANTITY";
        }
    }
}

// Names that Pr_Production.cs read as Dm_PR_Production.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Dm_PR_Production
    {
        public const string CREATOR_ID = "CREATOR_ID";
        public const string DATE = "DATE";
        public const string DAY_END = "DAY_END";
        public const string DAY_START = "DAY_START";
        public const string EMPLOYEE_TABLE = "EMPLOYEE_TABLE";
        public const string ID = "ID";
        public const string ITEM_ID = "ITEM_ID";
        public const string ITEM_TABLE = "ITEM_TABLE";
        public const string NOTE = "NOTE";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string PR_ORGANIZATION_ROOT = "PR_ORGANIZATION_ROOT";
        public const string QUANTITY = "QUANTITY";
        public const string QUANTITY_INPUT = "QUANTITY_INPUT";
        public const string QUANTITY_NOW = "QUANTITY_NOW";
        public const string QUANTITY_TMP = "QUANTITY_TMP";
        public const string TABLE_NAME = "Dm_PR_Production";
        public const string TOTAL_AMOUNT = "TOTAL_AMOUNT";
        public const string TOTAL_AMOUNT_TMP = "TOTAL_AMOUNT_TMP";
        public const string TOTAL_PRODUCTION = "TOTAL_PRODUCTION";
        public const string UNIT_PRICE = "UNIT_PRICE";
        public const string UNIT_PRICE_INPUT = "UNIT_PRICE_INPUT";
        public const string UNIT_PRICE_TMP = "UNIT_PRICE_TMP";
        public const string UNIT_TIME = "UNIT_TIME";
        public const string UNIT_TIME_INPUT = "UNIT_TIME_INPUT";
        public const string UNIT_TIME_TMP = "UNIT_TIME_TMP";
    }
}

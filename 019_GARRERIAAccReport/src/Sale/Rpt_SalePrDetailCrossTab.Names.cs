namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Column names of the report data that Rpt_SalePrDetailCrossTab reads and adds; each constant
    /// is the column's own name.
    /// </summary>
    internal static class ReportField
    {
        public const string AMOUNT_CURRENT = "AMOUNT_CURRENT";
        public const string AMOUNT_LK_CURRENT = "AMOUNT_LK_CURRENT";
        public const string BUDGET_AMOUNT = "BUDGET_AMOUNT";
        public const string BUDGET_QUANTITY = "BUDGET_QUANTITY";
        public const string FONT_BOLD = "FONT_BOLD";
        public const string ITEM_ID = "ITEM_ID";
        public const string ITEM_NAME = "ITEM_NAME";
        public const string MONTH = "MONTH";
        public const string MONTH_ID = "MONTH_ID";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string PR_DETAIL_ID = "PR_DETAIL_ID";
        public const string QUANTITY_CURRENT = "QUANTITY_CURRENT";
        public const string QUANTITY_LK_CURRENT = "QUANTITY_LK_CURRENT";
        public const string QUANTITY_WH_CURRENT = "QUANTITY_WH_CURRENT";
        public const string QUANTITY_WH_LK_CURRENT = "QUANTITY_WH_LK_CURRENT";
        public const string TRAN_ORDER = "TRAN_ORDER";
    }

    /// <summary>
    /// The cross-tab periods of Rpt_SalePrDetailCrossTab (the CROSS_TAB_TABLE_NAME values it tests,
    /// as the other cross-tab reports compare them: "DAY", "MONTH", "QUARTER") and the month
    /// columns it builds.
    /// </summary>
    internal static class CrosstabConstants
    {
        public const string DAY = "DAY";
        public const string MONTH = "MONTH";
        public const string MONTH_ID = "MONTH_ID";
        public const string MONTH_NAME = "MONTH_NAME";
        public const string QUARTER = "QUARTER";
    }
}

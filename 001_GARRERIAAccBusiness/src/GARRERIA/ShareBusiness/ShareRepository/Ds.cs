namespace GARRERIA.ShareBusiness.ShareRepository
{
    /// <summary>
    /// Names of the lookup tables that PurchaseManager asks GetDm/GetDmNoLoad for; each one is the
    /// table of that name.
    /// </summary>
    public static class Ds
    {
        public const string Dm_Account = "DM_ACCOUNT";
        public const string Dm_Organization = "DM_ORGANIZATION";
        public const string Dm_Pr_Detail = "DM_PR_DETAIL";
        public const string Dm_Vat_Purchase = "DM_VAT_PURCHASE";
        public const string Dm_Vat_Tax = "DM_VAT_TAX";
    }

    /// <summary>
    /// Names of the system variables that PurchaseManager reads through Vars; each one is the
    /// variable of that name.
    /// </summary>
    public static class Vars
    {
        public const string DECIMAL_AMOUNT = "DECIMAL_AMOUNT";
        public const string DECIMAL_AMOUNT_ORIG = "DECIMAL_AMOUNT_ORIG";
        public const string DECIMAL_PRICE = "DECIMAL_PRICE";
        public const string FIX_LENGTH_TRAN_NO = "FIX_LENGTH_TRAN_NO";
        public const string SHOW_VAT_WARNING = "SHOW_VAT_WARNING";
        public const string TAX_REPORT_BY_SECOND_CURRENCY = "TAX_REPORT_BY_SECOND_CURRENCY";
        public const string TRAN_NO_BY_CODE = "TRAN_NO_BY_CODE";
        public const string TRAN_NO_LENGTH = "TRAN_NO_LENGTH";
        public const string USING_VAT_TRAN_SERIE = "USING_VAT_TRAN_SERIE";
        public const string VAT_PURCHASE_TRAN_ID = "VAT_PURCHASE_TRAN_ID";
        public const string VAT_SALE_TRAN_ID = "VAT_SALE_TRAN_ID";
    }
}

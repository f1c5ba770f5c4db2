namespace GARRERIA.Base.Security
{
    public static partial class ModuleList
    {
        // Module codes of the accounting and point-of-sale modules; each value is its field name,
        // as the other codes.
        public static string FIN_OM = "FIN_OM";
        public static string FIN_PO = "FIN_PO";
        public static string POS_BUY = "POS_BUY";
        public static string POS_CASHBANK = "POS_CASHBANK";
        public static string POS_SALE = "POS_SALE";
    }
}

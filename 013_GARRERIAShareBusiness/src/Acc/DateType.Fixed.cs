namespace GARRERIA.ShareBusiness.Acc
{
    public static partial class DateType
    {
        // Due-date types the sale aging report reads (DUE_DATE_TYPE of DM_PAYMENT_TERM); their
        // stored codes are not in the tree, so each code is its name.
        public static string FIXED_DATE_THIS_MONTH_NEXT_MONTH = "FIXED_DATE_THIS_MONTH_NEXT_MONTH";
        public static string FIXED_DATE_NEXT_MONTH1 = "FIXED_DATE_NEXT_MONTH1";
        public static string FIXED_DATE_NEXT_MONTH2 = "FIXED_DATE_NEXT_MONTH2";
    }
}

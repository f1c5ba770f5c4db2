namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIATools
    {
        public static decimal SubTractNumberic(decimal a, decimal b) { return a - b; }

        public static int CompareTwoNumberic(decimal a, decimal b) { return a.CompareTo(b); }

        internal static class StringTools
        {
            public static string FormatToUserConstructor(string format, params object[] args) { return string.Format(format, args); }
        }
    }
}

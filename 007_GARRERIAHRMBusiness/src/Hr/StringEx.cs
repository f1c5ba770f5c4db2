namespace GARRERIA.HRMBusiness.HR
{
    internal static class StringEx
    {
        public const string MULTIPLE_CHOICE = "MULTIPLE_CHOICE";

        public static bool NotEquals(string a, string b) { return !string.Equals(a, b); }

        /// <summary>Whether the value lists more than one choice (comma-separated).</summary>
        public static bool IsContainMultiChoice(string value) { return value != null && value.Contains(","); }
    }
}

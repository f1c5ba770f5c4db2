namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Text checks of the overtime limits.</summary>
    internal static class GARRERIAUtility
    {
        /// <summary>True when the text is null, empty or only white space.</summary>
        public static bool CheckStringIsEmptyNew(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}

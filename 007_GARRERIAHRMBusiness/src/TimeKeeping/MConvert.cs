namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Conversions the time keeping classes use on row values.</summary>
    internal static class MConvert
    {
        /// <summary>The value as text; null gives an empty text.</summary>
        public static string ToString(object value)
        {
            return System.Convert.ToString(value) ?? string.Empty;
        }
    }
}

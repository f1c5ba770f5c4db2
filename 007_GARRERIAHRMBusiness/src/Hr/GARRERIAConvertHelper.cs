namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAConvertHelper
    {
        /// <summary>"1"/"true" read as true; any other text (the numeric ids the manager passes) as false.</summary>
        public static bool ToBoolean(string value)
        {
            bool result;
            return value == "1" || (bool.TryParse(value, out result) && result);
        }
    }
}

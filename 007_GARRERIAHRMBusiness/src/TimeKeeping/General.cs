namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Reads the settings of the time keeping managers.
    /// </summary>
    internal static class General
    {
        /// <summary>True for a config value that is the boolean true (as ManagerBase reads its flags).</summary>
        public static bool IsTrue(object value)
        {
            return value is bool && (bool)value;
        }
    }
}

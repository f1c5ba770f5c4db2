namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Time spans of the overtime plans.</summary>
    internal static class TimeTools
    {
        /// <summary>The time between the two moments, whichever comes first.</summary>
        public static System.TimeSpan DateDiff(System.DateTime first, System.DateTime second)
        {
            return (first - second).Duration();
        }
    }
}

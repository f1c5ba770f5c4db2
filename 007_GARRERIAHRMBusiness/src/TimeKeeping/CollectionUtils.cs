namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Builds the names of numbered columns (d1, d2, ...) of the time sheet import.</summary>
    internal static class CollectionUtils
    {
        public static string CollectionToString(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}

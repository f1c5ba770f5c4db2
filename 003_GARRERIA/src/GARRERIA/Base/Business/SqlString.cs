namespace GARRERIA.Base.Business
{
    /// <summary>Prefixes of the error-log lines written by Dm_HR_Organization (message ids).</summary>
    internal static class SqlString
    {
        public const string _LEVEL_0 = "_LEVEL_0";
    }
}

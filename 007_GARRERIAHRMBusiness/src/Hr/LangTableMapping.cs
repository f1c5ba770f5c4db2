namespace GARRERIA.HRMBusiness.HR
{
    internal static class LangTableMapping
    {
        /// <summary>The table a name maps to; no language table mapping is kept, so it is the name itself.</summary>
        public static string GetTableName(string name) { return name; }
    }
}

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The SQL pieces the business-travel class builds its queries from.</summary>
    internal static class QueryString
    {
        public const string AND = " AND ";
        public const string Comma = ",";
        public const string One = "1";
        public const string Zero = "0";
        public const string Space = " ";
        public const string SingleEqualParameter = "";
        public const string SpaceCommaSpaceParameter = "";

        public static string Concac(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}

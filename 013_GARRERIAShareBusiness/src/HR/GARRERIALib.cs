namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// SQL text helpers of the HR lists.
    /// </summary>
    internal static class GARRERIALib
    {
        /// <summary>The text as an SQL string literal: in single quotes, quotes doubled.</summary>
        public static string SQLString(string value)
        {
            return GARRERIA.Base.Utilities.Functions.StringToStringDB(value, "''");
        }
    }
}

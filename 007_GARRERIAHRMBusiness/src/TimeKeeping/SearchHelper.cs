namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Adds the user's search fields to a lookup query.
    /// </summary>
    internal static class SearchHelper
    {
        /// <summary>
        /// The select text limited to the rows whose field holds the given value.
        /// </summary>
        public static string AddWhereUserFields(string sql, string value, string field)
        {
            return sql + " where " + field + " = '" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}

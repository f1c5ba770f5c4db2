namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Statements the HR lists build for their name lookups.
    /// </summary>
    internal static class SqlFormatBusiness
    {
        /// <summary>
        /// The distinct names (column X_NAME) of the rows whose X_ID equals the parameter X_ID,
        /// e.g. ETHNICS_NAME of the rows with ETHNICS_ID = @ETHNICS_ID.
        /// </summary>
        public static string GetSelectDistinctEquavalent(string namecolumn, string tablename)
        {
            string idcolumn = namecolumn.Substring(0, namecolumn.LastIndexOf("_NAME")) + "_ID";
            return "SELECT DISTINCT " + namecolumn + " FROM " + tablename + " WHERE " + idcolumn + " = @" + idcolumn;
        }
    }
}

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The query steps the Kaizen classes load their rows with.</summary>
    internal static class ParamManager
    {
        public static string AddWhereClause(string tableName, string condition)
        {
            return string.Concat("SELECT * FROM ", tableName, " WHERE ", condition);
        }

        public static string AddAndWhereClause(string sql, string condition)
        {
            return string.Concat(sql, " AND ", condition);
        }
    }
}

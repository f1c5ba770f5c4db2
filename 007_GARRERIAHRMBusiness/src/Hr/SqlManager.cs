namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The SQL pieces the politics-development class builds its queries and log texts from.</summary>
    internal static class SqlManager
    {
        public const string AND = " AND ";
        public const string SQL_DATE = "";
        public const string SQL_FROM = " FROM ";
        public const string Set = "Set";
        public const string Values = "Values";

        public static string Select(string fields, string tableName, string joinType = "")
        {
            return string.Concat("SELECT ", fields, " FROM ", tableName);
        }

        public static string Where(string sql, string condition)
        {
            return string.Concat(sql, " WHERE ", condition);
        }

        public static string Equal(string value)
        {
            return string.Concat(" = ", value);
        }

        public static string Equal(string left, string right)
        {
            return string.Concat(left, " = ", right);
        }

        public static string Combine(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}

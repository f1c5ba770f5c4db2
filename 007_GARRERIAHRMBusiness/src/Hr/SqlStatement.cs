// The pieces of SELECT text that Hr_Business_Travel_Detail.cs joins as SqlStatement.X().
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlStatement
    {
        /// <summary>SELECT of the table {0} with the condition {1} and the ordering {2}.</summary>
        public static string SelectTableName() { return "SELECT * FROM {0}{1}{2}"; }

        public static string Where() { return " WHERE "; }

        public static string Equal() { return " = "; }

        /// <summary>The ordering of the loaded rows: the order the table keeps.</summary>
        public static string LoadDataOrderBy() { return string.Empty; }
    }
}

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// Pieces of the log's SQL and description text. The separators are not in the source tree
    /// (empty); Parentheses.CloseAll closes the value list of a statement.
    /// </summary>
    public static partial class SqlMT
    {
        public static readonly string OPcom = string.Empty;
        public static readonly string cstringvalue = string.Empty;

        public static partial class Parentheses
        {
            public static string CloseAll()
            {
                return ")";
            }
        }
    }
}

// Names that Hr_Employee_Position_Concurrently.cs reads as GARRERIA.Base.Classes.SqlDbType.X.
namespace GARRERIA.Base.Classes
{
    internal static class SqlDbType
    {
        public const string BIGINT = "BIGINT";
        public const string CHAR = "CHAR";
        public const string INT = "INT";
        public const string SMALLINT = "SMALLINT";
    }
}

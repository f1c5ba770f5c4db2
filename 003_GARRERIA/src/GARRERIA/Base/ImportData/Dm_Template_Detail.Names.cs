namespace GARRERIA.Base.ImportData
{
    public partial class Dm_Template_Detail
    {
        /// <summary>Index reported for the first row checked; each further row adds ROW_OFFSET.</summary>
        private const int DataRowIndex = 0;
        private const int ROW_OFFSET = 1;
    }

    /// <summary>SQL pieces of the template-detail loads (the table name follows GetAllFormat).</summary>
    internal static class DbFields
    {
        internal static class Dm_Templates_Detail
        {
            public const string GetAllFormat = "SELECT * FROM ";
            public const string EmptyFormat = " WHERE 1 = 0";
        }
    }
}

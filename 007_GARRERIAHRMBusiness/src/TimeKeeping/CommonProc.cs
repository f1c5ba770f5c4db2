namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>SQL pieces shared by the time keeping list loads.</summary>
    internal static class CommonProc
    {
        /// <summary>The ORDER BY a list of the table is read in: its first column.</summary>
        public static string DefaultOrder(string tableName)
        {
            return " order by 1";
        }
    }
}

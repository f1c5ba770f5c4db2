namespace GARRERIA.HRMBusiness.HR
{
    internal static class HSysTable
    {
        /// <summary>The name of a system table as SQL reads it.</summary>
        public static string Table(string name)
        {
            return name;
        }
    }
}

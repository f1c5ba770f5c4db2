namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Joins the pieces Hr_Shift_Plan_V2 builds its column names and SQL from.</summary>
    internal static class std
    {
        /// <summary>The pieces one after another ("Day_" and "5" give "Day_5").</summary>
        public static string Abc(params string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>The SQL text made of the pieces in order.</summary>
        public static string tosqltext(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}

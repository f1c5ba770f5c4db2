namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Text helpers Hr_Time_Work_Tmp builds its filters and SQL with.</summary>
    internal static class GARRERIAUtils
    {
        /// <summary>True when the value is one of the items of the comma separated list.</summary>
        public static bool In(string value, string list)
        {
            foreach (string item in list.Split(','))
            {
                if (item.Trim() == value)
                    return true;
            }
            return false;
        }

        /// <summary>The parts one after another.</summary>
        public static string StringBuilder(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}

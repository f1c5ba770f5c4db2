namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Comparison helper the HR screens call as General.IsEquals (FrmDm_Timesheet_Year_Sabbatical_New.HandleGridEdit.cs).
    /// </summary>
    internal static class General
    {
        /// <summary>True when both strings are equal (ordinal, as string.Equals).</summary>
        public static bool IsEquals(string value1, string value2)
        {
            return string.Equals(value1, value2);
        }
    }
}

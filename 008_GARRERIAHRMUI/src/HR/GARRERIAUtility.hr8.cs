namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Value helper the HR screens call as GARRERIAUtility.GetString (FrmHr_Employee_Info_Approved_EditDetail.6.cs).
    /// </summary>
    internal static class GARRERIAUtility
    {
        /// <summary>The value as text; null and DBNull give an empty string.</summary>
        public static string GetString(object value)
        {
            return value == null || value == System.DBNull.Value ? string.Empty : value.ToString();
        }
    }
}

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Reads setting values (SystemVars entries) as the type the caller needs.</summary>
    internal static class TkValueExtensions
    {
        /// <summary>The value converted to T; an empty value (null, DBNull, "") gives T's default.</summary>
        public static T Value2_Parse<T>(this object value)
        {
            if (value == null || value == System.DBNull.Value || value.ToString().Trim().Length == 0)
                return default(T);
            return (T)System.Convert.ChangeType(value, typeof(T));
        }
    }
}

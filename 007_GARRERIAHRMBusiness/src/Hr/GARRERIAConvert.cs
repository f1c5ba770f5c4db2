using System;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>Conversions that read null and DBNull as the type's empty value.</summary>
    internal static class GARRERIAConvert
    {
        public static string ToString(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        public static int ToInt32(object value)
        {
            return value == null || value == DBNull.Value || ToString(value) == string.Empty ? 0 : Convert.ToInt32(value);
        }

        public static bool ToBoolean(object value)
        {
            return value != null && value != DBNull.Value && ToString(value) != string.Empty && Convert.ToBoolean(value);
        }

        public static DateTime ToDateTime(object value)
        {
            return value == null || value == DBNull.Value || ToString(value) == string.Empty ? DateTime.MinValue : Convert.ToDateTime(value);
        }
    }
}

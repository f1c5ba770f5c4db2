using System;

namespace GARRERIA.HRMBusiness.HR
{
    internal static class ComFunc
    {
        /// <summary>The value as text; null and DBNull give an empty string.</summary>
        public static string NVL(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        /// <summary>The value as a number; null, DBNull and text that is no number give 0.</summary>
        public static int CheckInt(object value)
        {
            int result;
            return int.TryParse(NVL(value), out result) ? result : 0;
        }
    }
}

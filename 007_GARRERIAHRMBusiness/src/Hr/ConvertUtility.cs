// The HR classes convert settings and values with ConvertUtility.X; null and DBNull read as empty and false.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConvertUtility
    {
        public static string ToString(object value) { return value == null || value == System.DBNull.Value ? string.Empty : value.ToString(); }

        public static string ToString(object value, string defaultValue) { return value == null || value == System.DBNull.Value ? defaultValue : value.ToString(); }

        public static bool ToBoolean(object value)
        {
            string valueText = ToString(value);
            return valueText == "1" || string.Equals(valueText, "true", System.StringComparison.OrdinalIgnoreCase);
        }
    }
}

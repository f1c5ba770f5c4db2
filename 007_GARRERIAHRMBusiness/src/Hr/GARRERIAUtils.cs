namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAUtils
    {
        /// <summary>sql with the condition and the access filter added to its WHERE part.</summary>
        public static string SetCondition(string sql, string condition, string filter)
        {
            return string.Concat(sql, " AND ", condition, string.IsNullOrEmpty(filter) ? string.Empty : " AND " + filter);
        }

        /// <summary>As SetCondition(sql, condition, filter), the filter joined with the given word.</summary>
        public static string SetCondition(string sql, string condition, string filter, string joinWord)
        {
            return string.Concat(sql, " AND ", condition, string.IsNullOrEmpty(filter) ? string.Empty : joinWord + filter);
        }

        public static bool Contrast(object a, object b) { return object.Equals(a, b); }

        public static string ReplaceString(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); }
    }
}

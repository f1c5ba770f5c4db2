namespace GARRERIA.HRMBusiness.HR
{
    internal static class UtilityHelper
    {
        internal static class StringHelper
        {
            public static string AppendWithToken(string text, string part) { return HR.StringHelper.AppendWithToken(text, part); }
        }

        /// <summary>The template filled with the table and the condition.</summary>
        public static string BuildQuery(string template, string tableName, string condition) { return string.Format(template, tableName, condition); }
    }
}

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The text steps the appendix-step class builds its conditions and SQL with.</summary>
    internal static class StringManager
    {
        public static string AddString(string text, string part)
        {
            return string.Concat(text, " ", part);
        }

        /// <summary>text with part added when the condition holds.</summary>
        public static string AddString(string text, string part, bool condition)
        {
            return condition ? AddString(text, part) : text;
        }

        public static string GetString(string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>text with every oldValue replaced by newValue.</summary>
        public static string ReplaceString(string oldValue, string newValue, string text)
        {
            return text.Replace(oldValue, newValue);
        }
    }
}

namespace GARRERIA.HRMBusiness.HR
{
    internal static class StringHelper
    {
        public static string AppendWithToken(string text, string part) { return string.Concat(text, " ", part); }

        public static string Replace(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); }
    }
}

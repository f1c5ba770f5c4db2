namespace GARRERIA.HRMBusiness.HR
{
    internal static class StringProcess
    {
        public static string AddString(string text, params string[] parts)
        {
            return string.Concat(text, string.Concat(parts));
        }
    }
}

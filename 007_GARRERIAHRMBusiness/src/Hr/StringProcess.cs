namespace GARRERIA.HRMBusiness.HR
{
    internal static class StringProcess
    {
        public static string AddString(string text, string part)
        {
            return string.Concat(text, part);
        }
    }
}

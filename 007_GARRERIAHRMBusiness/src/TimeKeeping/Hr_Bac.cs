namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Builds the text of finger templates that the finger data rows keep in Pr_Ogar: each
    /// template is added as its code and its data, all parts split by the separator.
    /// </summary>
    public static class Hr_Bac
    {
        public static string AddText_Into_String_PR_Bac_Code(string text, string code, string value, string separator)
        {
            string item = code + separator + value;
            return string.IsNullOrEmpty(text) ? item : text + separator + item;
        }
    }
}

namespace GARRERIA.HRMBusiness.Common
{
    internal static class AppData
    {
        /// <summary>A stored command text by its name; the texts are not in the source tree, so it reads as empty.</summary>
        public static string GetText(string name) { return string.Empty; }
    }
}

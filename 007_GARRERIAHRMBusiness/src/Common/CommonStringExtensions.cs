using System.Linq;

namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>The text steps the Common classes call on strings.</summary>
    internal static class CommonStringExtensions
    {
        /// <summary>The language list with the language added once (comma separated).</summary>
        public static string AddLangauge(this string languages, string language)
        {
            if (string.IsNullOrEmpty(languages)) return language;
            return languages.Split(',').Any(l => l.Trim() == language) ? languages : languages + "," + language;
        }
    }
}

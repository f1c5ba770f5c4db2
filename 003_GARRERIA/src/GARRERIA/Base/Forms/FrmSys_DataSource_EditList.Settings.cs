using GARRERIA.Tools;

namespace GARRERIA.Base.Forms
{
    internal static class GARRERIAUtils
    {
        /// <summary>The number a setting holds; 0 when it is empty or not a number.</summary>
        public static int ToInt(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }
    }

    /// <summary>The program's option file as the data-source list reads it.</summary>
    internal static class ftscommon
    {
        internal static class AppConfig
        {
            /// <summary>The option key of [section] in the global option file (IniFile.Global); empty when missing.</summary>
            public static string ReadSetting(string section, string key)
            {
                return IniFile.ReadIniOption(IniFile.Global, section, key, string.Empty);
            }
        }
    }
}

using System.Collections.Specialized;
using System.Configuration;

namespace GARRERIA.Base.Web
{
    /// <summary>The program's settings (appSettings of its .config) as the signing code reads them.</summary>
    internal static class Global
    {
        public static NameValueCollection Config
        {
            get { return ConfigurationManager.AppSettings; }
        }
    }

    internal static class Helpers
    {
        /// <summary>The number a setting holds; 0 when it is missing or not a number.</summary>
        public static int stringToInt(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }
    }
}

namespace GARRERIA.Base.Web
{
    /// <summary>Values of a signature box's signStyle, each its own name.</summary>
    internal static class Rects_SignStyle
    {
        public const string Initial = "Initial";
    }
}

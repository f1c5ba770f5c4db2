using System.Configuration;

namespace GARRERIA.HRMBusiness.School
{
    internal static class GARRERIAConfiguration
    {
        /// <summary>The appSettings value of the key, or the default when the key is not set.</summary>
        public static string GetConfig(string key, string defaultValue)
        {
            return ConfigurationManager.AppSettings[key] ?? defaultValue;
        }
    }
}

using System.Configuration;

namespace GARRERIA.Base.TransferData
{
    /// <summary>The transfer proxy's settings (appSettings of the program's .config).</summary>
    internal static class WebConfigReader
    {
        internal static class Proxy
        {
            /// <summary>This workstation's id as the backlog archive records it (setting WorkStation_Id).</summary>
            public static string WorkStation_Id
            {
                get { return ConfigurationManager.AppSettings["WorkStation_Id"] ?? string.Empty; }
            }
        }
    }
}

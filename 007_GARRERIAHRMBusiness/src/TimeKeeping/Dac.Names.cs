// Names that Device_Remote_Connections_New.ListeningContext.cs read as GARRERIA.Dac.X.
namespace GARRERIA
{
    internal static partial class Dac
    {
        public const string API_ToolsManager = "API_ToolsManager";
        public const string Category = "Category";
        public const string Infrastructure = "Infrastructure";
        public const string TimeKeeping = "TimeKeeping";
        public const string ToolsManager = "ToolsManager";
    }
}

// Names that Hr_Time_Work_V4.ScriptsAndUpdateData.cs read as GARRERIA.Global.GlobalInfo.X.
namespace GARRERIA.Global
{
    internal static partial class GlobalInfo
    {
        public static class Message
        {
            public static class Error
            {
                public const string MSG70184 = "MSG70184";
                public const string MSG70185 = "MSG70185";
                public const string MSG70186 = "MSG70186";
            }
        }
    }
}

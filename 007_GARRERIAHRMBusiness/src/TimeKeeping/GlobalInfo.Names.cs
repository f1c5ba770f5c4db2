// Names that Hr_Time_Work_V4.ScriptsAndUpdateData.cs read as GlobalInfo.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GlobalInfo
    {
        public static class Message
        {
            public static class Format
            {
                public const string MSG70190 = "MSG70190";
            }
        }
    }
}

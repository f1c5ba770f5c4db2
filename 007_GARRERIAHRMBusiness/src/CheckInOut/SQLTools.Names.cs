// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as GARRERIA.Base.SQLTools.X.
namespace GARRERIA.Base
{
    internal static partial class SQLTools
    {
        public static class HRM_CHKTIME_SQLCOMMAND
        {
            public const string GET_ORG_NOW = "GET_ORG_NOW";
        }
    }
}

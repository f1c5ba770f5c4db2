// The system variable ids BI_Data.LoadDataBiHrmSummary.cs reads as Global.GARRERIASession.X (GARRERIAMain.SystemVars[...]).
namespace GARRERIA.Global
{
    internal static class GARRERIASession
    {
        public const string WorkGroupId = "WorkGroupId";
        public const string UserId = "UserId";
    }
}

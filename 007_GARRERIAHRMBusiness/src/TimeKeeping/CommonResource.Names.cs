// Names that Dm_Time_CheckInOut.cs read as CommonResource.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CommonResource
    {
        public const string MessageNoDataFound = "MessageNoDataFound";
        public const string MessageNumberLog = "MessageNumberLog";
        public const string MessageUpdateCompletedSuccessfully = "";
        public const string MessageUpdateCompletedSuccessfullyNotHaveData = "";
    }
}

// Names that Dm_Time_CheckInOut.cs read as ResourceComm.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ResourceComm
    {
        public const string MessageReceive = "MessageReceive";
    }
}

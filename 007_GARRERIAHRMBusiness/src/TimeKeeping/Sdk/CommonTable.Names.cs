// Names that ConnectDeviceNew_SDK.cs read as CommonTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static partial class CommonTable
    {
        public const string CheckInOuts = "CheckInOuts";
    }
}

// Names that Sdk_Zk.AttLogAndDeviceControl.cs read as HRMGlobalHelper.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static partial class HRMGlobalHelper
    {
        public static class Error
        {
            public const int Connected_False = 0;
            public const int Error_Connect = 0;
            public const int Success = 0;
        }
        public const string MSG_CONNECTED_FALSE = "MSG_CONNECTED_FALSE";
        public const string MSG_MACHINE_RESTART = "MSG_MACHINE_RESTART";
        public const string MSG_MACHINE_TURNOFF = "MSG_MACHINE_TURNOFF";
        public const string MSG_NO_DATA = "MSG_NO_DATA";
    }
}

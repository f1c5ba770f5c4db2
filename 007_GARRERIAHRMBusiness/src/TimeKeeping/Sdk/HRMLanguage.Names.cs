// Names that Sdk_Zk.AttLogAndDeviceControl.cs read as HRMLanguage.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static partial class HRMLanguage
    {
        public const string HRM_COMMAND_EXECUTE_ERROR = "";
    }
}

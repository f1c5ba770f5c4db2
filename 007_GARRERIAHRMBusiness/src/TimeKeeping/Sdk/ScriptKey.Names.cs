// Names that ConnectDeviceNew_SDK.cs read as ScriptKey.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static partial class ScriptKey
    {
        public const string Cls_Dm_Time_CheckInOut_Update = "";
        public const string Get_tk_Device_by_Devideid = "Get_tk_Device_by_Devideid";
    }
}

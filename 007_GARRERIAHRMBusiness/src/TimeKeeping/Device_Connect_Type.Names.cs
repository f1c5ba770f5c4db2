// Names that Dm_Time_Device.GetEnrollTimeLog.cs read as Device_Connect_Type.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Device_Connect_Type
    {
        public const string LAN = "LAN";
    }
}

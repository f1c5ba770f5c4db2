// Names that Dm_Time_Device.DeviceControl.cs read as Enums.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Enums
    {
        public static class Status
        {
            public const int Active = 0;
        }
    }
}

// Names that Dm_Time_Device.DownAllUserInfo.cs read as Dm_Time_Device_User_Info.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Dm_Time_Device_User_Info
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}

// Names that Hr_Frames_Time_Work_V1.cs, Dm_Time_Device.DownAllUserInfo.cs, Dm_Time_Device.EnrollTimeLogFromDate.cs ... read as StringUtils.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class StringUtils
    {
        public const string DYNAMIC_1 = "DYNAMIC_1";
        public const string DYNAMIC_2 = "DYNAMIC_2";
    }
}

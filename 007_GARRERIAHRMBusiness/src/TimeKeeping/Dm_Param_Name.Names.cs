// Names that Dm_Time_Device.Get_ALl_TimeLog_Lastest.cs read as Dm_Param_Name.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Dm_Param_Name
    {
        public const string THOI_GIAN_QUET = "THOI_GIAN_QUET";
    }
}

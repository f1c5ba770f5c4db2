// Names that Hr_Time_Checkinout_Map.SaveAllAndSetManager.cs read as WeekTemp.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class WeekTemp
    {
        public const int cf_mon_based = 0;
    }
}

// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as Str.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Str
    {
        public const string NOTE = "NOTE";
        public const string VG_LAT = "VG_LAT";
        public const string VG_LONG = "VG_LONG";
    }
}
